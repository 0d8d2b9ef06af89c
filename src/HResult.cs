namespace 防盗编程器
{
    /// <summary>
    /// Result Codes from WinError.H
    /// </summary>
    public enum HResult : int
    {
        /// <summary>0x0 S_OK.</summary>
        Ok = 0x0000,
        /// <summary>0x1 S_FALSE.</summary>
        False = 0x0001,
        /// <summary>0x80070057 E_INVALIDARG.</summary>
        InvalidArguments = unchecked((int)0x80070057),
        /// <summary>0x8007000E E_OUTOFMEMORY.</summary>
        OutOfMemory = unchecked((int)0x8007000E),
        /// <summary>0x80004002 E_NOINTERFACE.</summary>
        NoInterface = unchecked((int)0x80004002),
        /// <summary>0x80004005 E_FAIL.</summary>
        Fail = unchecked((int)0x80004005),
        /// <summary>0x80070490 E_ELEMENTNOTFOUND.</summary>
        ElementNotFound = unchecked((int)0x80070490),
        /// <summary>0x8002802B TYPE_E_ELEMENTNOTFOUND.</summary>
        TypeElementNotFound = unchecked((int)0x8002802B),
        /// <summary>0x800401E5 MK_E_NOOBJECT.</summary>
        NoObject = unchecked((int)0x800401E5),

        /// <summary>0x000004C7 ERROR_CANCELLED.</summary>
        Win32ErrorCanceled = 1223,
        /// <summary>0x800704C7 HRESULT_FROM_WIN32(ERROR_CANCELLED).</summary>
        Canceled = unchecked((int)0x800704C7),

        /// <summary>0x800700AA HRESULT_FROM_WIN32(ERROR_BUSY).</summary>
        ResourceInUse = unchecked((int)0x800700AA),
        /// <summary>0x80030005 STG_E_ACCESSDENIED.</summary>
        AccessDenied = unchecked((int)0x80030005)
    }
}
