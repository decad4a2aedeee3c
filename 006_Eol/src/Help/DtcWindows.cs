namespace Eol.Help
{
    // The windows the whole-vehicle DTC reader (DtcReadForm, CDP_DTC_NEW) keeps a field of. The
    // reader's bodies are empty, so it never creates or calls them; they hold no members.

    /// <summary>The list of all read messages.</summary>
    public class ShowallMessage
    {
    }

    /// <summary>The Ixdalin trouble-code window.</summary>
    public class IxdalinTroubleCode
    {
    }

    /// <summary>The overview of all control units of the vehicle.</summary>
    public class ShowVehicleAllECU
    {
    }

    /// <summary>The Ixdalin E6 main window.</summary>
    public class IxdalinE6Main
    {
    }

    /// <summary>The result of clearing the DTCs of all units.</summary>
    public class ClearDTCReturn
    {
    }
}
