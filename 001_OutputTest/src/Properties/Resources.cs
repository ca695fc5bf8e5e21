namespace OutputTest.Properties
{
    /// <summary>
    /// The form's images. The logo art is not part of the project, so garlarel1_ is a blank
    /// placeholder the size of its picture box.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap garlarel1_
        {
            get { return new System.Drawing.Bitmap(178, 50); }
        }
    }
}
