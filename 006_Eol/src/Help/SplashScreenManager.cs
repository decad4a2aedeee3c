/*
 * Keeps a private LoadingForm field and offers public ShowLoading and CloseWaitForm calls, plus
 * private show, run, hide and release helpers; none of the bodies contain statements.
 */
using System.Windows.Forms;
namespace Eol.Help
{
    internal class SplashScreenManager
    {
        private Form LoadingForm;
        public SplashScreenManager(Form LoadingForm)
        {
            
        }

        private void ShowWaitForm()
        {
          
        }

        public void ShowLoading()
        {
        
        }

        public void CloseWaitForm()
        {
           
        }

        private void RunWaitForm()
        {

        }

        private void HideWaitForm()
        {
            
        }

        private void ReleaseWaitForm()
        {
            
        }
    }
}
