/*
 * Hosts an embedded browser that runs a Facebook sign-in or sign-out and hands the sign-in outcome
 * back to the caller. A caller opens it with NavigateToLogin, which builds an OAuth login URL
 * asking for a token response, or with NavigateToLogout, which hides the browser and starts a
 * small logout state machine. The Navigated handler tries to parse every URL as an OAuth result
 * and, when one parses, sets DialogResult. The DocumentCompleted handler walks the logout steps.
 * Both handlers resize the window by the page's overflow so the page fits the client area.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;
using Facebook;

namespace FacebookWinForm
{
    public partial class FacebookDialog : Form
    {
        /// <summary>
        /// Starts at None, the enum default, so neither handler does anything for logout until
        /// NavigateToLogout sets Begin.
        /// </summary>
        private LogOutSteps LogOutStep { get; set; }

        /// <summary>
        /// Null until a navigation URL parses as an OAuth result, and set back to null by any later
        /// URL that does not parse.
        /// </summary>
        public FacebookOAuthResult FacebookOAuthResult { get; private set; }

        public FacebookDialog()
        {
            InitializeComponent();
        }

        public void NavigateToLogin(string sAppID)
        {
            Uri loginUrl = null;
            FacebookOAuthClient facebookOAuthClient = null;
            Dictionary<string, object> loginParameters = null;

            facebookOAuthClient = new FacebookOAuthClient { AppId = sAppID };

            loginParameters = new Dictionary<string, object>
                    {
                        { "response_type", "token" },
                        { "display", "popup" }
                    };
            // All requested permissions go in one comma-separated scope value.
            loginParameters.Add("scope", "user_about_me,publish_stream,offline_access");

            loginUrl = facebookOAuthClient.GetLoginUrl(loginParameters);

           // The outcome arrives later through wbFaceBook_Navigated, not from this call.
           wbFaceBook.Navigate(loginUrl.AbsoluteUri);
          
        }

        public void NavigateToLogout(string sAppID)
        {
            // The browser stays hidden while the logout pages load and is shown again only when
            // DocumentCompleted sees the Finish step.
            this.wbFaceBook.Visible = false;
            this.wbFaceBook.Navigate("http://m.facebook.com/logout.php?confirm=1");
          
            this.LogOutStep = LogOutSteps.Begin;
        }

        private void wbFaceBook_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            FacebookOAuthResult oauthResult;
            // The navigation started by following the logout link moves Doing to Finish, so the
            // next DocumentCompleted shows the browser again.
            if (this.LogOutStep == FacebookDialog.LogOutSteps.Doing)
            {
                this.LogOutStep = FacebookDialog.LogOutSteps.Finish;
            }
            if (FacebookOAuthResult.TryParse(e.Url, out oauthResult))
            {
                this.FacebookOAuthResult = oauthResult;
                // On a form shown with ShowDialog, setting DialogResult closes it, and the caller
                // then reads FacebookOAuthResult.
                DialogResult = oauthResult.IsSuccess ? DialogResult.OK : DialogResult.No;
            }
            else
            {
                this.FacebookOAuthResult = null;
            }
            // Grows or shrinks the client area by the page overflow: a page 100 pixels wider than
            // the window makes the form 100 pixels wider.
            this.ClientSize = new Size(this.ClientSize.Width + this.HorizontalOverflow, this.ClientSize.Height + this.VerticalOverflow);
            
        }
        
        private void wbFaceBook_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlElementCollection hecList = null;
            string attr = string.Empty;
            WebBrowser webBrowser = (WebBrowser)sender;
            switch (this.LogOutStep)
            {
                // Follows the first anchor whose data-sigil attribute is exactly logout. If there
                // is none, the step stays Begin and the browser stays hidden.
                case FacebookDialog.LogOutSteps.Begin:
                    hecList = webBrowser.Document.GetElementsByTagName("a");
                    for (int i = 0; i < hecList.Count; i++)
                    {
                        attr = hecList[i].GetAttribute("data-sigil");
                        if (string.Equals(attr, "logout"))
                        {
                            webBrowser.Navigate(hecList[i].GetAttribute("href"));
                            this.LogOutStep = FacebookDialog.LogOutSteps.Doing;
                            break;
                        }
                    }
                    break;
                case FacebookDialog.LogOutSteps.Finish:
                    webBrowser.Visible = true;
                    break;
                default:
                    break;
            }
            
            this.ClientSize = new Size(this.ClientSize.Width + this.HorizontalOverflow, this.ClientSize.Height + this.VerticalOverflow);
        }

        /// <summary>
        /// The overflow in pixels. It is negative when the page is narrower than the window.
        /// </summary>
        public int HorizontalOverflow
        {
            get
            {
                // ScrollRectangle spans the body's whole scrollable content and Window.Size the
                // visible viewport, so their difference is what does not fit. A document must
                // already be loaded for this to be read.
                int iWBBodyScrollRectWidth = this.wbFaceBook.Document.Body.ScrollRectangle.Width;
                int iWBDocumentWidth = this.wbFaceBook.Document.Window.Size.Width;
                return iWBBodyScrollRectWidth - iWBDocumentWidth;
            }
        }
        public int VerticalOverflow
        {
            get
            {
                int iWBBodyScrollRectHeight = this.wbFaceBook.Document.Body.ScrollRectangle.Height;
                int iWBDocumentHeight = this.wbFaceBook.Document.Window.Size.Height;
                return iWBBodyScrollRectHeight - iWBDocumentHeight;
            }
        }
        
        private void wbFaceBook_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        private enum LogOutSteps
        {
            None,
            Begin,
            Doing,
            Finish
        }
    }
}
