namespace 联网
{
    #region 枚举请求类型===========================================
    public enum DosHttpRequestTypeEnum
    {  //JAVA层
        DosUrlWebView = 0,
        //正式接口  取消数据签名
        DosUrlOnly = 1,  //云服务器 数据经qkey加密     身份认证也使用qkey加密   
        DosUrlJava = 2,  //发送命令到车     数据经qkey加密，且还要作用户认证后放行
        //带贾的生成签名
        DosFormPost = 3, //另一个工具服务器 数据不加密 需要tokenID识别身份随机key加密     所有传给JAVA层的都是这个格式
        DosBodyPost = 4,
       
    }
    #endregion
}
