/*
 * Builds a fixed-size About dialog that shows read-only course text and an OK button that closes
 * it. The constructor sets the form size first. The text box and button positions are then worked
 * out from that size, so the size assignments must stay ahead of the control layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FractalExplorer
{
    public class AboutForm : Form
    {
        private String[] texte = { 
		  "Aplicație în Microsoft Visual C# pentru grafică 2D",
          "   --- uz didactic ---",
          "Cursul de \"Fractali\"",
          "Anul II, secția Matematică-informatică",
          "Facultatea de Matematică",
          "Universitatea \"Al. I. Cuza\" Iași, România"};

        private RichTextBox txtInfo;
		private Button btnOK;
 
        public AboutForm()
        {
          // Set window title and style:
      	  Text = "About";
       	  StartPosition = FormStartPosition.WindowsDefaultLocation;
	      FormBorderStyle = FormBorderStyle.FixedDialog;
		  // Height follows Width at a 10:16 ratio with integer division, so a width of 300 gives
		  // 3000/16 = 187.
		  Height = (10*Width)/16;
		  ControlBox = false;
	  
		  // Adaugare controale:
		  txtInfo = new RichTextBox();
		  txtInfo.Left = 15;
		  txtInfo.Top = 18;
		  txtInfo.Width = Width-40;
		  txtInfo.Height = 6+Height/2;
		  txtInfo.Lines = texte;
		  txtInfo.BackColor = Color.Gray;
		  txtInfo.ForeColor = Color.WhiteSmoke;
		  txtInfo.ReadOnly = true;
		  txtInfo.Visible = true;
		  Controls.Add(txtInfo);
		  
		  btnOK = new Button();
		  btnOK.Text = "OK";
		  // Places the button at the bottom-right of the client area, 20 pixels from the right
		  // edge and 8 from the bottom.
		  btnOK.Left = ClientRectangle.Width - btnOK.Width - 20;
		  btnOK.Top = ClientRectangle.Height - btnOK.Height - 8;
		  btnOK.Visible = true;
		  btnOK.Click += btnOK_Click;
		  Controls.Add(btnOK);
		  btnOK.Select();
	    }  
	  
		// Metode:
		private void btnOK_Click(Object sender, EventArgs eArgs)
		{
		  Close();
		}	
		
	}
}
