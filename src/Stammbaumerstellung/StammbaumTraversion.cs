using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Genea.ImExport;

namespace Genea.Stammbaumerstellung
{
	/// <summary>
	/// Stellt eine Traversion durch einen Stammbaum dar
	/// </summary>
	public class StammbaumTraversion
	{
		#region Ereignisse
		private PersonGefundenEventHandler personGefundenHandler;
		private PersonGefundenEventHandler neuePersonGefundenHandler;
		private FamilieGefundenEventHandler familieGefundenHandler;
		private FamilieGefundenEventHandler neueFamilieGefundenHandler;

		/// <summary>
		/// tritt ein, sobald eine Person gefunden worden ist
		/// </summary>
		public event PersonGefundenEventHandler PersonGefunden
		{
			// Synchronized accessors lock the instance, so concurrent subscriptions cannot lose a
			// handler from the combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				personGefundenHandler+=value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				personGefundenHandler-=value;
			}
		}
		
		/// <summary>
		/// Tritt ein, sobald eine Person zum ersten Mal gefunden worden ist.
		/// Während PersonGefunden für dieselbe Person mehrmals eintreten kann,
		/// tritt dieses Ereignis für jede Person nur einmal ein
		/// </summary>
		public event PersonGefundenEventHandler NeuePersonGefunden
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				neuePersonGefundenHandler+=value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				neuePersonGefundenHandler-=value;
			}
		}
		/// <summary>
		/// Tritt ein, sobald eine Familie gefunden worden ist
		/// </summary>
		public event FamilieGefundenEventHandler FamilieGefunden
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				familieGefundenHandler+=value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				familieGefundenHandler-=value;
			}
		}
		/// <summary>
		/// Tritt ein, sobald eine Familie zum ersten Mal gefunden worden ist.
		/// Während FamilieGefunden für dieselbe Familie mehrmals eintreten kann,
		/// tritt dieses Ereignis für jede Familie nur einmal ein
		/// </summary>
		public event FamilieGefundenEventHandler NeueFamilieGefunden
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				neueFamilieGefundenHandler+=value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				neueFamilieGefundenHandler-=value;
			}
		}
		#endregion
		#region Felder
		/// <summary>
		/// Keyed by Person.Id; this backs the once-per-person rule of NeuePersonGefunden.
		/// </summary>
		private Hashtable gefundenePersonen;
		/// <summary>
		/// Keyed by Familie.GetHashCode(), so two families count as the same only when their hash
		/// codes match.
		/// </summary>
		private Hashtable gefundeneFamilien;
		private Person person;
		/// <summary>
		/// Index i holds a Hashtable of the persons found on generation i, keyed by Id; index 0 is
		/// the start person's generation.
		/// </summary>
		private ArrayList ebenen;
		public ImporterSet importerSet;
		private StammbaumElementOptionen elementOptionen;
		#endregion
		#region Konstruktoren
		/// <summary>
		/// Erstellt einen Objekt über diese Person, sodass von ihr aus eine Traversion ausgeführt werden kann
		/// </summary>
		/// <param name="Person">gibt die Person an, von der bisher bekannte Daten
		/// für den Stammbaum vorhanden sind</param>
		public StammbaumTraversion(Person Person)
		{
			if (Person==null)
				throw new NullReferenceException("Die Person darf nicht null sein");
			gefundeneFamilien=new Hashtable();
			gefundenePersonen=new Hashtable();
			// The traversion subscribes to its own PersonGefunden event, so this handler runs
			// before any handler added later.
			personGefundenHandler+=new PersonGefundenEventHandler(StammbaumTraversion_PersonGefunden);
			this.person=Person;
			ebenen=new ArrayList();

		}
		#endregion
		#region Eigenschaften
		///<summary>Die Person, von der die Traversion aus startet</summary>
		public Person Person
		{
			get
			{
				return person;
			}
		}
		/// <summary>Die Importer, mit denen die Traversion Personen und Heiraten lädt</summary>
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
		/// <summary>
		/// Ob die Geschwister und Halbgeschwister der Person gesucht werden; ohne Optionen werden
		/// alle gesucht
		/// </summary>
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
		///<summary>Die Ebenen, bzw. Indexierung der Personen</summary>
		public ArrayList Ebenen
		{
			get
			{
				return ebenen;
			}
				
		}
		#endregion
		/// <summary>
		/// Gibt ein Array dieser Familien zurück, die mit dem letzten durchlauf der
		/// Traversion gefunden worden sind
		/// </summary>
		public Familie[] GefundeneFamilien
		{
			get
			{
				Familie[] fam=new Familie[gefundeneFamilien.Count];
				gefundeneFamilien.Values.CopyTo(fam,0);
				return fam;
			}
		}
		/// <summary>
		/// startet die Traversion
		/// </summary>
		public void Start()
		{
			// Level 0 must exist before personGefunden writes the start person into ebenen[0].
			ebenen.Add(new Hashtable());
			personGefunden(Person,0,PersonenBeziehungen.KeineAngabe,Genea.Person.UnbekanntePerson);
			analysierePerson(Person,0);
		}

		private void analysierePerson(Person P,int EbenenNr)
		{
			Hashtable ebene;
			// Creates this level and the next one if they do not exist yet, since personGefunden
			// indexes ebenen directly and a missing entry would throw.
			if (ebenen.Count<=EbenenNr)
			{
				ebene=new Hashtable();
				ebenen.Add(ebene);
				
			}
			else
			{
				ebene=ebenen[EbenenNr] as Hashtable;
			}

			Hashtable naechsteEbene;
			if (ebenen.Count<=EbenenNr+1)
			{
				naechsteEbene=new Hashtable();
				ebenen.Add(naechsteEbene);
				
			}
			else
			{
				naechsteEbene=ebenen[EbenenNr+1] as Hashtable;
			}

			ArrayList geschwister=new ArrayList();
			// Siblings stay on the same level as P; parents go to EbenenNr+1. The options decide only
			// about the start person's own siblings on level 0.
			bool alleGeschwister=EbenenNr>0||elementOptionen==null;
			foreach (Person p in P.Geschwister)
			{
				if (!alleGeschwister&&!elementOptionen.GeschwisterAnzeigen)
					break;
				personGefunden(p,EbenenNr,PersonenBeziehungen.Geschwister,P);
				geschwister.Add(p);
			}
			//Halbgeschwister
			foreach (Person p in P.Halbgeschwister)
			{
				if (!alleGeschwister&&!elementOptionen.HalbgeschwisterAnzeigen)
					break;
				personGefunden(p,EbenenNr,PersonenBeziehungen.Halbgeschwister,P);
				geschwister.Add(p);
			}
			//Möglich Eltern für neue EbenenNr sammeln
			Hashtable mogEltern=new Hashtable();
			if (P.Vater!=Genea.Person.UnbekanntePerson)
			{
				personGefunden(P.Vater,EbenenNr+1,PersonenBeziehungen.Vater,P);
				// Parents are collected by Id, so a parent reached again through a sibling is not
				// added twice.
				mogEltern.Add(P.Vater.Id,P.Vater);
			}
			if (P.Mutter!=Genea.Person.UnbekanntePerson)
			{
				personGefunden(P.Mutter,EbenenNr+1,PersonenBeziehungen.Mutter,P);
				mogEltern.Add(P.Mutter.Id,P.Mutter);
			}

			foreach (Person p in geschwister)
			{
				// Reports the sibling's parents even when they are UnbekanntePerson, which starts
				// the search for an unknown person in StammbaumTraversion_PersonGefunden.
				personGefunden(p.Vater,EbenenNr+1,PersonenBeziehungen.Vater,P);
				personGefunden(p.Mutter,EbenenNr+1,PersonenBeziehungen.Mutter,P);
				// This compares the sibling itself, not its parents, so an unknown parent of a
				// known sibling still enters mogEltern under its Id.
				if (p==Genea.Person.UnbekanntePerson)
				{
					continue;
				}
				if (!mogEltern.Contains(p.Vater.Id))
					mogEltern.Add(p.Vater.Id,p.Vater);
				if (!mogEltern.Contains(p.Mutter.Id))
					mogEltern.Add(p.Mutter.Id,p.Mutter);
			}

			ArrayList vateranwaerter=new ArrayList();
			ArrayList mutteranwaerter=new ArrayList();
			
			//Eltern nach Geschlecht filtern
			foreach (Person p in mogEltern.Values)
			{
				// Persons whose gender is neither male nor female are kept out of both candidate
				// lists, so they never form a family, although they are still analysed below.
				if (p.Geschlecht==Geschlecht.Maennlich)
				{
					vateranwaerter.Add(p);
				}
				else if (p.Geschlecht==Geschlecht.Weiblich)
				{
					mutteranwaerter.Add(p);
				}
			}
			//alle möglichen Kombinationen egal, ob diese anhand des modells tatsächlich möglich ist,
			//werden als Familie aufgenommen
			foreach (Person vater in vateranwaerter)
			{
				foreach (Person mutter in mutteranwaerter)
				{
					Heirat h=new Heirat();
					h.Braut=mutter;
					h.Braeutigam=vater;
					ArrayList heiraten=ImporterSet.HeiratImporter.LadeAehnlicheObjekte(h);
					ArrayList gemeinsameKinder=findeGemeinsameKinder(vater,mutter);
					// A pair becomes a family only if the importers find a marriage or at least
					// one shared child.
					if (gemeinsameKinder.Count>0||heiraten.Count>0)
					{
						Familie f=new Familie(vater,mutter,gemeinsameKinder);
						if (heiraten.Count>0)
						{
							// If several marriages match, only the first one returned is used.
							f.Heirat=(heiraten[0] as Heirat);
						}
						familieGefunden(f);
					}
				}
			}
			foreach (Person p in  mogEltern.Values)
			{
				// Recurses one generation up for every possible parent. Nothing here stops a
				// person already analysed from being analysed again, so the search depth depends
				// on the data.
				analysierePerson(p,EbenenNr+1);
			}
		}

		private void personGefunden(Person P,PersonenBeziehungen Beziehung,Person Bezugsperson)
		{
			// PersonGefunden fires on every find, and NeuePersonGefunden only when the Id has not
			// been seen before, so the first find raises both events.
			if (personGefundenHandler!=null)
				personGefundenHandler(this, new PersonGefundenEventArgs(P,Beziehung,Bezugsperson));
			if (!gefundenePersonen.Contains(P.Id))
			{
				gefundenePersonen.Add(P.Id,P);
				if (neuePersonGefundenHandler!=null)
					neuePersonGefundenHandler(this, new PersonGefundenEventArgs(P,Beziehung,Bezugsperson));
			}
		}

		private void personGefunden(Person P, int EbenenNr,PersonenBeziehungen Beziehung,Person Bezugsperson)
		{
			Hashtable ebene=ebenen[EbenenNr] as Hashtable;
			// A person is stored once per level, but the same person can appear on several levels.
			if (!ebene.Contains(P.Id))
				ebene.Add(P.Id,P);
			personGefunden(P,Beziehung,Bezugsperson);
		}

		private void familieGefunden(Familie f)
		{
			if (familieGefundenHandler!=null)
				familieGefundenHandler(this, new FamilieGefundenEventArgs(f));
			// Same rule as for persons: FamilieGefunden fires on every find, NeueFamilieGefunden
			// only once per hash code.
			if (!gefundeneFamilien.Contains(f.GetHashCode()))
			{
				gefundeneFamilien.Add(f.GetHashCode(),f);
				if (neueFamilieGefundenHandler!=null)
					neueFamilieGefundenHandler(this, new FamilieGefundenEventArgs(f));
			}
		}


		private ArrayList findeGemeinsameKinder(Person Vater, Person Mutter)
		{
			// Builds a placeholder child with only the two parents set, so the importer's
			// similarity search can find children of this pair.
			Person p=new Person();
			p.ImExporterSet=new ImExporterSet(importerSet,null);
			p.Vater=Vater;
			p.Mutter=Mutter;
			
			return ImporterSet.PersonImporter.LadeAehnlicheObjekte(p);
		}

		private void StammbaumTraversion_PersonGefunden(object sender, PersonGefundenEventArgs e)
		{
			// Only unknown persons are handled; the search values are prepared from the reference
			// person, based on the relation.
			if (e.Person==Genea.Person.UnbekanntePerson)
			{	//wenn die Person unbekannt ist, sollen die andekannten Attribute der Bezugsperson genutzt werden
				string such="";
				//anhand dieser Personen soll gesucht werden
				Person nSucheVater=Genea.Person.UnbekanntePerson;
				Person nSucheMutter=Genea.Person.UnbekanntePerson;
				Ort unbekannterOrt=Genea.Ort.UnbekannterOrt;
				switch (e.Beziehung)
				{
					case PersonenBeziehungen.Geschwister:
						//Geschwister stammen vom selben Vater und von derselben Mutter ab
						//daher wird für beide Suchabfragen eine eigene Person erstellt
						nSucheVater=new Person();
						// A sibling shares the father's surname at birth, and the mother is
						// searched by the same name as her current surname.
						nSucheVater.NachnameBeiGeburt=e.Bezugsperson.NachnameBeiGeburt;
						nSucheMutter=new Person();
						nSucheMutter.Nachname=e.Bezugsperson.NachnameBeiGeburt;
						break;
					case PersonenBeziehungen.Halbgeschwister:
						//Halbgeschwister haben nur mit einem Gelterlteil das selbe "Blut"
						break;
					case PersonenBeziehungen.Kind:
						
						
						//das neue Objekt bekommt dasselbe Geschlecht, wie der Austauschpartner
						if (e.Bezugsperson.Geschlecht==Geschlecht.Maennlich)
							nSucheVater=e.Bezugsperson;
						else if (e.Bezugsperson.Geschlecht==Geschlecht.Weiblich)
							nSucheMutter=e.Bezugsperson;
						break;
					case PersonenBeziehungen.Mutter:
						// For a mother, the reference person's current surname is used; for a
						// father, the surname at birth.
						if (e!=null&&e.Bezugsperson!=null)
							such=e.Bezugsperson.Nachname;
						break;
					case PersonenBeziehungen.Vater:	

						if (e!=null&&e.Bezugsperson!=null)
							such=e.Bezugsperson.NachnameBeiGeburt;
						break;
				}
			}
		}
	}
}
