using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Speed_Search_Cs.Tests
{
	public class EnregistrementTests
	{
		const string CLE = "Software\\Speed_Search_Cs";

		[Fact]
		public void Evaluation_TrenteJoursPuisTerminee()
		{
			Registry.CurrentUser.DeleteSubKeyTree(CLE, false);

			Assert.Equal(30, InfosUtil.JoursRestants());
			Assert.Equal(30, InfosUtil.JoursRestants());
			Assert.False(InfosUtil.Enreg);

			// The test's own store: the first use moved 31 days back.
			using (RegistryKey k = Registry.CurrentUser.OpenSubKey(CLE, true))
				k.SetValue("PremiereUtilisation", DateTime.Today.AddDays(-31).Ticks.ToString());
			Assert.Equal(0, InfosUtil.JoursRestants());
			Assert.False(InfosUtil.Enreg);
		}

		[Fact]
		public void Enregistrement_CodeVerifiePuisRetenu()
		{
			Registry.CurrentUser.DeleteSubKeyTree(CLE, false);
			string code = Codeur.CreerCode("Jean Dupont");

			Assert.True(Codeur.VerifieCode("Jean Dupont", code.Substring(0, 8) + "-" + code.Substring(8)));
			Assert.False(Codeur.VerifieCode("Jean Dupond", code));
			Assert.False(InfosUtil.Enreg);

			InfosUtil.Enregistre();
			Assert.True(InfosUtil.Enreg);
		}

		[Fact]
		public void SauveConfig_FichierDansLeDossierConfig()
		{
			string config = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config");
			FormSauveConfig f = new FormSauveConfig("Sources" + DateTime.Now.Ticks);
			f.Show();
			f.AcceptButton.PerformClick();

			Assert.Equal(DialogResult.OK, f.DialogResult);
			Assert.False(f.ExisteDeja);
			Assert.True(Directory.Exists(config));
			Assert.Equal(Path.Combine(config, f.NomConfig + ".dat"), f.NomFich.Replace('\\', '/'));
			f.Close();
		}
	}
}
