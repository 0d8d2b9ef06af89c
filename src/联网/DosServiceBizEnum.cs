using System;

namespace 联网
{
    /// <summary>
    /// Groups the service code, business code and service version of one backend call. It has no
    /// public constructor and no instances in this file, so it cannot currently be created from
    /// outside the class.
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
