/*
 * Contract a splash screen implements so callers can push progress percentage, status text and a
 * closing flag.
 */
namespace Alnoren.LIB.BaseCommon
{
    public interface ISplashScreen
    {
        void SetCloseStatus(bool closingFlag);
        void SetProgress(int percent);
        void SetStatus(string statusText);
    }
}
