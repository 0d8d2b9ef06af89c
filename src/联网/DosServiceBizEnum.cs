using System;

namespace 联网
{
    /// <summary>
    /// Groups the service code, business code and service version of one backend call.
    /// </summary>
    public class DosServiceBizEnum
    {
        private String serviceCode;
        private String bizCode;
        private String serviceVersion;
        private DosServiceBizEnum(String serviceCode, String bizCode, String serviceVersion)
        {
            this.serviceCode = serviceCode;
            this.bizCode = bizCode;
            this.serviceVersion = serviceVersion;
        }


        public String getServiceCode()
        {
            return serviceCode;
        }


        public String getBizCode()
        {
            return bizCode;
        }


        public String getServiceVersion()
        {
            return serviceVersion;
        }
    }
}
