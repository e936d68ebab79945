using System;
using System.Windows.Forms;

namespace TalriVan
{
	public partial class userForm : Form
	{
		public userForm()
		{
			InitializeComponent();
		} // userForm()

		/// <summary>
		/// Hash of the typed password, in the format of Localisation.GetStringSha256Hash, which
		/// adminButton_Click compares with the stored hashes.
		/// </summary>
		public string getUserHash()
		{
			return Localisation.GetStringSha256Hash(passwordTextBox.Text);
		} // getUserHash
	} // userForm
} // TalriVan
