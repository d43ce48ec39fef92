using System;
using Microsoft.Win32;

namespace Speed_Search_Cs
{
	/// <summary>
	/// Registration and 30-day trial, kept in the user's registry: the date of first use and the
	/// registered flag.
	/// </summary>
	public class InfosUtil
	{
		public const int NBJOURSEVALUATION = 30;
		private const string CLE = "Software\\Speed_Search_Cs";
		private const string PREMIEREUTILISATION = "PremiereUtilisation";
		private const string ENREGISTRE = "Enregistre";

		public static bool Enreg
		{
			get
			{
				RegistryKey Cle = Registry.CurrentUser.OpenSubKey(CLE);
				if (Cle == null)
					return false;
				bool Res = (Cle.GetValue(ENREGISTRE) != null);
				Cle.Close();
				return Res;
			}
		}

		/// <summary>
		/// Called once Codeur.VerifieCode has accepted the name and the code.
		/// </summary>
		public static void Enregistre()
		{
			RegistryKey Cle = Registry.CurrentUser.CreateSubKey(CLE);
			Cle.SetValue(ENREGISTRE, 1);
			Cle.Close();
		}

		/// <summary>
		/// Days left in the trial, from 30 on the first day down to 0. The first call stores today
		/// as the date of first use.
		/// </summary>
		public static int JoursRestants()
		{
			RegistryKey Cle = Registry.CurrentUser.CreateSubKey(CLE);
			object Valeur = Cle.GetValue(PREMIEREUTILISATION);
			DateTime Premiere;

			if (Valeur == null)
			{
				Premiere = DateTime.Today;
				Cle.SetValue(PREMIEREUTILISATION, Premiere.Ticks.ToString());
			}
			else
				Premiere = new DateTime(Convert.ToInt64(Valeur));
			Cle.Close();

			int Jours = NBJOURSEVALUATION - (DateTime.Today - Premiere.Date).Days;
			if (Jours < 0)
				Jours = 0;
			if (Jours > NBJOURSEVALUATION)
				Jours = NBJOURSEVALUATION;
			return Jours;
		}
	}
}
