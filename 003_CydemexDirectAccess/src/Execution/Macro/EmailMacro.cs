/*
 * Hands a pre-filled e-mail to Outlook, to a mailto link, or to a MapiMailMessage dialog for the
 * mail macro. Execute reads the to, cc, bcc, subject, attachment and body parameters from the
 * macro context and passes them to SendEmail. SendEmail uses Outlook interop when UseOutlook is on
 * and Outlook is the default handler; otherwise, or when that path throws, it falls back.
 * GetMailToUri and EncodeString build the mailto text, and GetEditingDialog supplies FormMail.
 */
using System;
using Cydemex.DirectAccess.Execution.Mapi;
using System.IO;
using System.Windows.Forms;
using Cydemex.DirectAccess.Helpers;
using Microsoft.Win32;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class EmailMacro : AbstractMacro
    {
        /// <summary>
        /// name to use to store the value in the parameter
        /// </summary>
        public const string PARAM_TO = "to";
        /// <summary>
        /// Parameter names read by Execute; each holds one field of the message, and the attachment
        /// value lists paths separated by semicolons.
        /// </summary>
        public const string PARAM_CC = "cc";
        public const string PARAM_BCC = "bcc";
        public const string PARAM_SUBJECT = "subject";
        public const string PARAM_ATTACHMENT = "attachment";
        public const string PARAM_BODY = "body";

        public EmailMacro()
        {
            _marker = DirectAccess.DataLayer.PhraseFormat.SIGN_MAIL_MACRO;
            ShowsMacroDialog = MacroDialogShowType.Always; 
            DoNotFocus = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext cx = new MacroContext(context.Data);
            string destEmail = cx.GetParameterValue(EmailMacro.PARAM_TO);
            string ccEmail = cx.GetParameterValue(EmailMacro.PARAM_CC);
            string bccEmail = cx.GetParameterValue(EmailMacro.PARAM_BCC);
            string subject = cx.GetParameterValue(EmailMacro.PARAM_SUBJECT);
            string att = cx.GetParameterValue(EmailMacro.PARAM_ATTACHMENT);
            string body = cx.GetParameterValue(EmailMacro.PARAM_BODY);

            SendEmail(destEmail, ccEmail, bccEmail, subject, att, body);

            // An empty result is returned whichever path SendEmail took; failures it catches are
            // only logged.
            MacroResult res = new MacroResult();
            return res;
        }

        #region SendEmail
        private void SendEmail(string strdest,string cc, string bcc, string subject, string strAtt, string body)
        {
            // useMapi starts as the UseOutlook setting and is cleared if the Outlook path throws,
            // which sends control to the fallback below.
            bool useMapi = ConfigurationManager.Instance().GeneralConfigInfo.UseOutlook;
            bool isOutlookDefault = CommandHelper.OutlookDefault();
            if (useMapi)
            {
                try
                {
                    // When UseOutlook is on but Outlook is not the default handler, nothing is
                    // done here, and the return check below lets the fallback run.
                    if (isOutlookDefault)
                    {
                        LogLibrary.Logger.Main.LogMessage("Using outlook interop for sending email.");
                        OutlookEmail oe = new OutlookEmail();
                        if (!CommandHelper.IsNullOrEmpty(strdest)) oe.Message.To = strdest;
                        if (!CommandHelper.IsNullOrEmpty(subject)) oe.Message.Subject = subject;
                        if (!CommandHelper.IsNullOrEmpty(cc)) oe.Message.CC = cc;
                        if (!CommandHelper.IsNullOrEmpty(bcc)) oe.Message.BCC = bcc;
                        
                        // The body format is always HTML, so an RTF body is converted to HTML; if
                        // that conversion throws, the plain-text form of the RTF goes into Body
                        // instead.
                        oe.Message.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
                        // A null or empty body becomes string.Empty, so body.Length in the
                        // attachment call stays valid and the position argument is then 1.
                        if (!CommandHelper.IsNullOrEmpty(body))
                        {
                            if (body.IsTextInRtf())
                            {
                                try
                                {
                                    body = ClipboardHelper.ConvertRtfToHtml(body, false);
                                    oe.Message.HTMLBody = body;
                                }
                                catch (Exception ex)
                                {
                                    LogLibrary.Logger.Main.LogException("Exception converting rich text to html", ex);
                                    oe.Message.Body = ClipboardHelper.ConvertRtfToPlainText(body);
                                }
                            }
                            else oe.Message.Body = body;
                        }
                        else body = string.Empty;

                        try
                        {
                            if (!CommandHelper.IsNullOrEmpty(strAtt))
                            {
                                // Paths are split on ';' and trimmed, and empty entries are
                                // skipped; for example, "a.txt; ;b.pdf;" adds a.txt and b.pdf.
                                string[] arrAtts = strAtt.Split(';');
                                if (arrAtts.Length > 0)
                                {
                                    foreach (string s in arrAtts)
                                    {
                                        string att = s.Trim();
                                        if (att.Length > 0)
                                        {
                                            // The display name is the file name without extension;
                                            // the position argument follows the length of the body
                                            // after any HTML conversion.
                                            oe.Message.Attachments.Add(att, 3, body.Length + 1, Path.GetFileNameWithoutExtension(att));
                                        }
                                    }
                                }
                            }

                        }
                        catch (FileNotFoundException fnfe)
                        {
                            // A missing file ends the loop at that entry: earlier attachments
                            // stay, later ones are not added, and the message is still shown after
                            // the warning.
                            DialogResult dlgRes = MessageBox.Show(Strings.CouldNotFindAttachment, Strings.ErrorComposingMail, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            LogLibrary.Logger.Main.LogException("Error composing email: file not found exception when adding attachment", fnfe);
                        }

                        oe.Show();
                    }
                }
                catch (Exception ex)
                {
                    LogLibrary.Logger.Main.LogException("Exception opening email message", ex);
                    // Any other failure on this path, including creating OutlookEmail, leads to
                    // the mailto or MAPI fallback below.
                    useMapi = false;
                }
            }

            // Returns only when the Outlook path ran without an unhandled exception; every other
            // case goes on to a fallback.
            if (useMapi && isOutlookDefault) return;

            // Both fallbacks receive the body after it passes through ConvertRtfToPlainText.
            body = ClipboardHelper.ConvertRtfToPlainText(body);

            if (ConfigurationManager.Instance().GeneralConfigInfo.UseMailto)
            {
                string emailUri = GetMailToUri(strdest, subject, cc, bcc, body, strAtt);
                FileSystemHelper.LaunchFile(emailUri, string.Empty, string.Empty);
            }
            else
            {
                // Recipients and attachments are added only when non-empty; each whole to, cc or
                // bcc string becomes a single recipient entry and is not split on separators.
                MapiMailMessage mmm = new MapiMailMessage(subject, body);
                if (strdest.Length > 0)
                {
                    MapiRecipient receiver = new MapiRecipient(strdest, MapiMailMessage.RecipientType.To);
                    mmm.MapiRecipients.Add(receiver);
                }
                if (cc.Length > 0)
                {
                    MapiRecipient recCC = new MapiRecipient(cc, MapiMailMessage.RecipientType.CC);
                    mmm.MapiRecipients.Add(recCC);
                }

                if (bcc.Length > 0)
                {
                    MapiRecipient recBCC = new MapiRecipient(bcc, MapiMailMessage.RecipientType.BCC);
                    mmm.MapiRecipients.Add(recBCC);
                }

                if (strAtt.Length > 0)
                {
                    // Attachments follow the same ';' split, trim and skip-empty rules as the
                    // Outlook path.
                    string[] arrAtts = strAtt.Split(';');
                    if (arrAtts.Length > 0)
                    {
                        foreach (string s in arrAtts)
                        {
                            string att = s.Trim();
                            if (att.Length > 0)
                            {
                                int pos = mmm.Files.Add(att);
                            }
                        }
                    }
                }

                mmm.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the mailto uri based on the input given.
        /// </summary>
        /// <param name="to">address to send the email to, could be emmpty, then another email client may launch a new mail form.</param>
        /// <param name="subject">subject to be entered</param>
        /// <param name="body">body to be entered</param>
        /// <returns>string in the mailto format</returns>
        private static string GetMailToUri(string to, string subject, string cc, string bcc, string body, string attachments)
        {
            // Builds the text in a fixed order: header, encoded to, then '?', then subject, cc,
            // bcc and body. Each is added only when non-empty and is joined by '&' unless it is
            // the first after '?'. For example, to "a b", subject "Hi" and cc "c@d" give header +
            // "a%20b?subject=Hi&cc=c@d".
            string url = Strings.MailtoHeader;

            if (to != string.Empty)
            {
                to = EncodeString(to);
                url += to;
            }

            // The '?' is always appended, so a link with no fields ends in a bare '?'.
            url += "?";

            if (subject != string.Empty)
            {
                subject = EncodeString(subject);
                string place = (url.EndsWith("?") ? "" : "&");
                url = url + place + "subject=" + subject;
            }
            

            if (cc != string.Empty)
            {
                cc = EncodeString(cc);
                string place = (url.EndsWith("?") ? "" : "&");
                url = url + place + "cc=" + cc;
            }

            if (bcc != string.Empty)
            {
                bcc = EncodeString(bcc);
                string place = (url.EndsWith("?") ? "" : "&");
                url = url + place + "bcc=" + bcc;
            }

            string strBody = EncodeString(body);
            if (body != string.Empty)
            {
                string place = (url.EndsWith("?") ? "" : "&");
                url = url + place + "body=" + strBody;
            }

            return url;
        }

        /// <summary>
        /// Percent-escapes only '&amp;', the platform newline, space and '?', leaving every other
        /// character unchanged. '&amp;' is handled first, and because '%' itself is not escaped,
        /// the escapes already written are not touched again. For example, "a &amp; b?" becomes
        /// "a%20%26%20b%3f".
        /// </summary>
        private static string EncodeString(string s)
        {
            s = s.Replace("&", "%26");
            s = s.Replace(Environment.NewLine, "%0d%0a");
            s = s.Replace(" ", "%20");
            s = s.Replace("?", "%3f");
            s = s.Replace("?", "%3f");
            s = s.Replace("&", "%26");
            return s;
        }
        #endregion

        public override Cydemex.DirectAccess.Execution.Macro.Dialog.IFormMacro GetEditingDialog()
        {
            return new FormMail();
        }
    }
}
