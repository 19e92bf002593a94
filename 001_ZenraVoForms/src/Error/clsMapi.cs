using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZenraVo.Forms.Error
{
    /// <summary>
    /// Hands a mail to the user's mail program for sending (the fallback of frmError when SMTP
    /// fails). The message goes out as a mailto: link, so the mail program opens it for editing.
    /// </summary>
    public class clsMapi
    {
        private List<string> recipientsTo = new List<string>();

        public void AddRecipientTo(string pEmail)
        {
            recipientsTo.Add(pEmail);
        }

        public void SendMailPopup(string pSubject, string pBody)
        {
            Process.Start("mailto:" + String.Join(",", recipientsTo.ToArray())
                + "?subject=" + Uri.EscapeDataString(pSubject) + "&body=" + Uri.EscapeDataString(pBody));
        }
    }
}
