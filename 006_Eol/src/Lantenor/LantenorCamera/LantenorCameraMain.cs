using Eol.Class;

namespace Eol.Lantenor.LantenorCamera
{
    /// <summary>
    /// The Lantenor camera, on the diagnostic client whose USB link Lantenor_UDS set up; nothing
    /// is called on it.
    /// </summary>
    public class LantenorCameraMain
    {
        public LantenorCameraMain(DiagnosticClient uds)
        {
        }
    }
}
