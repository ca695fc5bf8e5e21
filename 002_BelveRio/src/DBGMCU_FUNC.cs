/*
 * Numbers the debug-unit function codes from zero, one code per operation.
 */
namespace BelveRio

#region define

{

#endregion
    enum DBGMCU_FUNC
    {
        DBGMCU_GetREVID=0,
        DBGMCU_GetDEVID=1,
        DBGMCU_Config=2,
    }
}
