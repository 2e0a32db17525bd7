/*
 * Shared constants: localhost named-pipe endpoint addresses for the scenario and manager services,
 * plus a timer interval.
 */
namespace TorbeVik.Voice.ValdaTo
{
    public class NDTransParams
    {
        static public readonly string ScenarioEndpointAddress = "net.pipe://localhost/NDTrans";
        static public readonly string ManagerEndpointAddress = "net.pipe://localhost/NDTransManager";
        static public readonly double TimerInterval = 30000;
    }
}
