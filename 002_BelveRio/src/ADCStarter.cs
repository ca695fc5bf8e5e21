/*
 * Pairs an ADC channel with an ADC speed setting in two public fields.
 */
namespace BelveRio
{
    public class ADCStarter
    {
        public ADCChannel ch;
        public ADCSpeed1 speed;

        public ADCStarter(ADCChannel _ch, ADCSpeed1 _speed)
        {
            ch = _ch;
            speed = _speed;
        }
    }
}
