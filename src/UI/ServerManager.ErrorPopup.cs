using ServerNet.Protocol.Tcp;

public partial class ServerManager
{
    /// <summary>
    /// Shows the server's error for a failed answer: the message the error table holds for the
    /// code in the current language, or the code's name when the table has none.
    /// </summary>
    public void ErrorPopup(ERR_CODE code_)
    {
        string body = code_.ToString();
        CErrorCodeStringData data;
        if (CSingleton<COtherXMLParser>.GetInst.MemServerErrorData.TryGetValue((int)code_, out data)
            && data.Text[(int)CStringManager.MemStringType] != null)
        {
            body = data.Text[(int)CStringManager.MemStringType];
        }

        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                    CSingleton<CStringManager>.GetInst.GetString(854),
                                                    body,
                                                    CSingleton<CStringManager>.GetInst.GetString(836));
    }
}
