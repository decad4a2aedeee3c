/*
 * Offers parameter write and read against an FTDT-type CALTEZA.Device bound to the handle given at
 * construction. Each call opens the port on that handle, builds a WISE15CFlashFunction over the
 * device and returns its result; 1 means the port did not open or an exception was thrown, which
 * callers cannot tell apart from a delegate that itself returns 1.
 */
using System;
using System.Collections.Generic;
using CALTEZA;


namespace TorleDor
{
    public class MimeBex
    {
        CALTEZA.Device FunctionDevice;
        IntPtr Prt;

        public MimeBex(IntPtr prt)
        {
            FunctionDevice = new CALTEZA.Device(CALTEZA.USBDevice.FTDT);
            Prt = prt;
        }

        /// <summary>
        /// 参数写入
        /// </summary>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int PelvozoToVelmefentoWrite(List<ParameterWrite> Paras)
        {
            try
            {
                // The port is opened afresh on every call, for reads and writes alike.
                if (!FunctionDevice.OpenPort(Prt))
                {
                    return 1;
                }
                WISE15CFlashFunction funCan = new WISE15CFlashFunction(FunctionDevice);
                int ret = funCan.PelvozoToVelmefentoWrite(Paras);
                return ret;
            }
            catch (System.Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// 参数读取
        /// </summary>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int PelvozoToVelmefentoRead(ref List<ParameterRead> Paras)
        {
            try
            {
                if (!FunctionDevice.OpenPort(Prt))
                {
                    return 1;
                }
                WISE15CFlashFunction funCan = new WISE15CFlashFunction(FunctionDevice);
                int ret = funCan.PelvozoToVelmefentoRead(ref Paras);
                return ret;
            }
            catch (System.Exception)
            {
                return 1;
            }
        }
    }
}
