using Eol.Class;

namespace Eol.Lantenor.LantenorCamera
{
    /// <summary>
    /// The Lantenor camera, on the diagnostic client whose USB link Lantenor_UDS set up.
    /// </summary>
    public class LantenorCameraMain
    {
        private readonly DiagnosticClient uds;

        public LantenorCameraMain(DiagnosticClient uds)
        {
            this.uds = uds;
        }
    }
}
