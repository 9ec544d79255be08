namespace SolleVia
{
	using System.Globalization;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Configuration;

	/// <summary>
	/// Classe permettant de gérer la configuration de l'application.
	/// </summary>
	[DefaultProperty("Language")]
	public class Configuration
	{
		/// <summary>
		/// Intervalle de rafraîchissement de la page en mode automatique (en secondes).
		/// </summary>
		private int refreshInterval;

		/// <summary>
		/// Langue courante de l'application.
		/// </summary>
		private Language language;

		/// <summary>
		/// Propriétés de l'application.
		/// </summary>
		private SolleVia.Properties.Settings settings;

		/// <summary>
		/// Member names double as culture names and as stored values.
		/// </summary>
		public enum Language { fr, en };

		/// <summary>
		/// Constructeur de la classe Configuration.
		/// </summary>
		/// <param name="settings">Propriétés de l'application</param>
		internal Configuration(SolleVia.Properties.Settings settings)
		{
			string language = settings.Language;
			// An empty stored language falls back to the system culture's two-letter code.
			if (language == "")
				language = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

			// Codes other than "fr" and "en" match no case, so the language keeps its default, fr.
			switch (language)
			{
				case "fr": this.language = Language.fr; break;
				case "en": this.language = Language.en; break;
			}

			// Seconds; Save turns this into the timer's milliseconds.
			this.refreshInterval = settings.RefreshInterval;

			this.settings = settings;
		}

		/// <summary>
		/// Langue courante de l'application.
		/// </summary>
		[Category("Interface"), Description("Language of the application")]
		public Language CurrentLanguage
		{
			get { return language; }
			set { this.language = value; }
		}

		/// <summary>
		/// Intervalle de rafraîchissement de la page en mode automatique (en secondes).
		/// </summary>
		[Category("Refresh"), Description("Time interval between two automatic refreshes in seconds")]
		public int RefreshInterval
		{
			get { return refreshInterval; }
			set { this.refreshInterval = value; }
		}

		/// <summary>
		/// Sauvegarde de la configuration.
		/// </summary>
		public void Save()
		{
			foreach (SettingsPropertyValue property in settings.PropertyValues)
			{
				switch (property.Name)
				{
					// The setting is applied at once as well as stored. For example, 30 seconds
					// gives an interval of 30000 ms.
					case "RefreshInterval": 
						property.PropertyValue = refreshInterval;
						Client.Instance.refreshTimer.Interval = refreshInterval * 1000;
						break;
					case "Language": 
						property.PropertyValue = this.language.ToString(); 
						// The culture is built from the enum name, which is a valid culture code.
						System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(this.language.ToString()); 
						break;
				}
			}
		
			settings.Save();
			// Reload re-reads what was just saved, so the settings object matches the stored
			// values.
			settings.Reload();
		}
	}
}
