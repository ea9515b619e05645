/*
 * Builds and sends one HTML email over SMTP. The sender address, password and server come from
 * application settings, read once into static fields when the type is first used. SendMail splits
 * the recipient and CC strings into addresses and adds any attachments. It sets a UTF-8 subject
 * and body and authenticates as the sender. It returns true on success, or logs the exception
 * message and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRIDENOR.Common
{/// <summary>
    /// 邮件工具类
    /// </summary>
    public class MailHelper
    {
        /// <summary>
        /// Shared by all instances, and also used as the SMTP login name for the credentials.
        /// </summary>
        private static string fromMail = MyLib.ConfigurationManager.AppSettings["EmailAddress"].ToString();

        private static string pwd = MyLib.ConfigurationManager.AppSettings["EmailPwd"].ToString();

        private static string emailServer = MyLib.ConfigurationManager.AppSettings["EmailServer"].ToString();

        /// <summary>
        /// 实现邮件的发送
        /// </summary>
        /// <param name="toMail">收件人的Email地址</param>
        /// <param name="title">邮件的标题</param>
        /// <param name="content">邮件的内容</param>
        /// <param name="mailcc">抄送人的Email地址</param>
        /// <param name="attachment">附件</param>
        /// <returns>是否发送成功</returns>
        public bool SendMail(string toMail, string title, string content, string mailcc = "", List<System.Net.Mail.Attachment> attachment = null)
        {
            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
            System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();
            #region 邮件发送者
            //邮件发送者
            message.From = new System.Net.Mail.MailAddress(fromMail);
            //分号拆分多个接收人
            toMail = toMail.Replace(",", ";");
            if (toMail.Contains(";"))
            {
                var arrEmail = toMail.Split(';');
                for (int i = 0; i < arrEmail.Length; i++)
                {
                    if (arrEmail[i] != "")
                    {
                        message.To.Add(new System.Net.Mail.MailAddress(arrEmail[i]));
                    }
                }
            }
            else if (toMail != "")
            {
                // A single address with no separator; an empty string adds no recipient.
                message.To.Add(new System.Net.Mail.MailAddress(toMail));
            }
            #endregion

            #region 抄送给

            //分号或逗号拆分多个抄送人
            mailcc = mailcc.Replace(",", ";");
            // Same splitting rule as the recipients; the default empty mailcc adds no CC.
            if (mailcc.Contains(";"))
            {
                var arrayEmail = mailcc.Split(';');
                for (int i = 0; i < arrayEmail.Length; i++)
                {
                    if (arrayEmail[i] != "")
                    {
                        message.CC.Add(new System.Net.Mail.MailAddress(arrayEmail[i]));
                    }
                }
            }
            else if (mailcc != "")
            {
                message.CC.Add(new System.Net.Mail.MailAddress(mailcc));
            }

            #endregion

            #region 邮件附件

            if (attachment != null)
            {
                foreach (var item in attachment)
                {
                    // The caller's Attachment objects are added, not copied. Disposing the message
                    // in finally also disposes them, so they cannot be reused after this call.
                    message.Attachments.Add(item);
                }
            }
             
            #endregion

            #region 邮件内容
            //邮件的标题
            message.SubjectEncoding = System.Text.Encoding.UTF8;
            message.Subject = title;
            //邮件的内容
            message.Body = content;
            message.BodyEncoding = System.Text.Encoding.UTF8;
            // The body is sent as HTML, so content is expected to be markup.
            message.IsBodyHtml = true;
            message.Priority = System.Net.Mail.MailPriority.Normal;
            #endregion

            #region 发送邮件服务器
            //邮件发送服务器
            client.Host = emailServer;
            client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            //发送邮件的登录用户
            client.Credentials = new System.Net.NetworkCredential(fromMail, pwd);
            #endregion
            try
            {
                //发送邮件
                client.Send(message);
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the caller sees just false.
                LogHelper.WriteLog("邮件发送：" + ex.Message);
                return false;
            }
            finally
            {
                // Runs after both return paths, releasing the client and the message with its
                // attachments.
                message.Dispose();
                client.Dispose();
            }
        }
    }
}
