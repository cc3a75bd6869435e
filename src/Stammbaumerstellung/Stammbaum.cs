using Genea.ImExport;
namespace Genea.Stammbaumerstellung
{
	/// <summary>
	/// Erstellt einen Stammbaum anhand der gewählten Optionen
	/// </summary>
	public class Stammbaum:ISpeicherbar
	{
		
		private StammbaumElementOptionen elementOptionen;
		private ImporterSet importerSet=null;
		private Person person;
		private ObjektExporter exporter;
		private StammbaumTraversion traversion;
		#region Konstruktoren
		/// <summary>
		/// Erstellt einen Stammbaum ohne zusätzliche Optionen
		/// </summary>
		/// <param name="Person">Person, für die der Stammbaum erstellt werden soll</param>
		public Stammbaum(Person Person)
		{
			this.Person=Person;
		}
		/// <summary>
		/// Erstellt einen Stammbaum mit den gewählten Optionen
		/// </summary>
		/// <param name="Person">Person, für die der Stammbaum erstellt werden soll</param>
		/// <param name="ElementOptionen">gewählte Optionen</param>
		public Stammbaum(Person Person,StammbaumElementOptionen ElementOptionen):this(Person)
		{
			this.ElementOptionen=ElementOptionen;
		}
		#endregion
		#region Methoden
		///<summary>Erstellt den Stammbaum, indem zuerst eine Traversion über die Person ausgeführt wird und der Stammbaum dann anhand der Ergebnisse der Traversion erstellt wird</summary>
		public void Erstellen()
		{
			// A new traversion is built on every call, so earlier results and subscriptions are
			// dropped and only the latest run is reachable through Traversion.
			traversion=new StammbaumTraversion(this.Person);
			// Must be set before Start: analysierePerson reads ImporterSet.HeiratImporter and
			// PersonImporter without a null check.
			traversion.ImporterSet=ImporterSet;
			traversion.ElementOptionen=ElementOptionen;
			traversion.FamilieGefunden += new FamilieGefundenEventHandler(traversion_FamilieGefunden);
			traversion.NeueFamilieGefunden += new FamilieGefundenEventHandler(traversion_NeueFamilieGefunden);
			traversion.NeuePersonGefunden += new PersonGefundenEventHandler(traversion_NeuePersonGefunden);
			traversion.PersonGefunden += new PersonGefundenEventHandler(traversion_PersonGefunden);
			// Start runs synchronously, so all four handlers have fired before Erstellen returns.
			traversion.Start();
		}


		


		#endregion Methoden
		#region Eigenschaften
		/// <summary>
		/// Die Person, für die der Stammbaum erstellt worden ist
		/// </summary>
		public Person Person
		{
			get
			{
				return person;
			}
			set
			{
				person=value;
				
			}
		}
		///<summary>Die Optionen, mit denen dieser Stammbaum erstellt worden ist</summary>
		public StammbaumElementOptionen ElementOptionen
		{
			get
			{
				return elementOptionen;
			}
			set
			{
				elementOptionen=value;
			}
		}
		#endregion Eigenschaften

		#region ISpeicherbar Member

		public long Id
		{
			get
			{
				// Every Stammbaum reports the same Id of 0, so Id cannot tell two trees apart.
				return 0;
			}
		}

		public void Speichern()
		{
			// Without an exporter, Speichern does nothing and raises no error.
			if (exporter!=null)
				exporter.ObjektSpeichern(this);
		}

		public void Loeschen()
		{
			if (exporter!=null)
				exporter.ObjektLoeschen(this);
		}

		public StammbaumTraversion Traversion
		{
			get
			{
				return traversion;
			}
			set
			{
				traversion=value;
			}
		}

		public ImporterSet ImporterSet
		{
			get
			{
				return importerSet;
			}
			set
			{
				importerSet=value;
			}
		}

        public ObjektExporter Exporter 
		{
			get
			{
				return exporter;
			}
			set
			{

				exporter=value;
			}
		}

		#endregion

		private void traversion_FamilieGefunden(object sender, FamilieGefundenEventArgs e)
		{
			
		}

		private void traversion_NeueFamilieGefunden(object sender, FamilieGefundenEventArgs e)
		{
			
		}

		private void traversion_NeuePersonGefunden(object sender, PersonGefundenEventArgs e)
		{
			
		}

		private void traversion_PersonGefunden(object sender, PersonGefundenEventArgs e)
		{
			
		}

	}
}
