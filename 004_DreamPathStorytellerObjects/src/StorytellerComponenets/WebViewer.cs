using System.Windows.Forms;
using System.ComponentModel;

namespace StorytellerComponenets
{
    /// <summary>
    /// Web browser which exposes the body HTML and text directly
    /// </summary>
    public class WebViewer : WebBrowser
    {
        /// <summary>
        /// Only the IContainer constructor assigns doc. After the parameterless constructor it
        /// stays null.
        /// </summary>
        mshtml.IHTMLDocument2 doc;
        private IContainer components;

        /// <summary>
        /// This is the generic constructor and does not initilize the HTML window
        /// </summary>
        public WebViewer()
        {
            InitializeComponent();
        }
        //              the other constructor does
        /// <summary>
        /// This contructor Used when the control is being used in the designer
        /// </summary>
        /// <remarks>
        /// This contructor loads the default HTML to allow changes, and forces a wait for the HTML to be loaded to allow changes
        /// </remarks>
        /// <param name="container">The containing elemetns container</param>
        public WebViewer(IContainer container)
        {
            //Required for Windows Form Designer support
            container.Add(this);
            InitializeComponent();

            // DocumentText loads asynchronously, so the body does not exist yet when this line
            // returns.
            this.DocumentText = Properties.Resources.BaseHtml;
            // Where the WebBrowser has no HTML engine (Mono), Document stays null and there is no
            // body to wait for.
            this.doc = (Document?.DomDocument as mshtml.IHTMLDocument2);
            if (this.doc == null)
                return;
            // Pumping messages until the body appears lets the next line write to it. Without the
            // loop, doc.body would be null and the assignment would throw. The navigation that
            // DocumentText starts replaces the document, so the current one is read on each pass.
            while (this.doc == null || this.doc.body == null)
            {
                Application.DoEvents();
                this.doc = (Document?.DomDocument as mshtml.IHTMLDocument2);
            }
            this.doc.body.innerHTML = "abc";
        }

        /// <summary>
        /// Changes the HTML contents of the body
        /// </summary>
        /// <remarks>
        /// Insures the body was rendered if the control is being used in the designer
        /// </remarks>
        public string BodyHtml
        {
            // A value set before a document and body exist is silently dropped, not stored for
            // later.
            set
            {
                //we need to make sure the control is setup correctly in the designer
                if (Document != null && Document.Body != null)
                    Document.Body.InnerHtml = value;
            }
            // Returns an empty string, never null, while no document or body is loaded.
            get
            {
                if (Document != null && Document.Body != null)
                    return Document.Body.InnerHtml;
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Changes the body text
        /// </summary>
        /// <value>body text</value>
        /// <remarks>
        /// Insures the body was rendered if the control is being used in the designer
        /// </remarks>
        public string BodyText
        {
            // InnerText treats the value as plain text, so markup in it is shown literally rather
            // than rendered.
            set
            {
                //we need to make sure the control is setup correctly in the designer
                if (Document != null && Document.Body != null)
                    Document.Body.InnerText = value;
            }
            // Returns an empty string, never null, while no document or body is loaded.
            get
            {
                if (Document != null && Document.Body != null)
                    return Document.Body.InnerText;
                else
                    return string.Empty;
            }
        }


        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
