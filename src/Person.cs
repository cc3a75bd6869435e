/*
 * Models one person of a family tree whose relations are read lazily. Vater, Mutter, Kinder,
 * Heiraten and both addresses are built on first read from stored ids through the ImExporterSet
 * importers, and are then kept in fields. Speichern writes places, the person, its marriages and
 * still unsaved children through the matching exporters. Loeschen removes the person and resets
 * its id. The static UnbekanntePerson with id 0 is the sentinel for unknown parents and for the
 * open side of a marriage query, and Equals matches loosely with empty names and zero parent ids
 * as wildcards.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Genea.ImExport;

namespace Genea
{
    public class Person : ISpeicherbar
    {
        #region Felder

        /// <summary>
        /// A value of 0 means not yet stored. Speichern replaces it with the exporter's id, and
        /// Loeschen sets it back to 0.
        /// </summary>
        private long id;
        /// <summary>
        /// This stays null unless it is set, and while it is null Nachname is derived from the
        /// birth name or the latest marriage.
        /// </summary>
        private string nachname;
        /// <summary>
        /// Both parent ids are readonly and fixed by a constructor. A value of 0 marks an unknown
        /// parent, so Vater or Mutter then returns UnbekanntePerson.
        /// </summary>
        private readonly long vaterId;
        private readonly long mutterId;
        /// <summary>
        /// These hold the raw street part of the addresses, which is combined with the place ids
        /// only when Wohnadresse or Geburtsadresse is first read.
        /// </summary>
        private string wohnAnschrift = "";
        private string geburtsAnschrift = "";
        private string beruf = "";
        /// <summary>
        /// Lazy loads, Speichern and Loeschen take their importers and exporters from this set, so
        /// it must be assigned before they run. The default constructor and the two-id constructor
        /// leave it null.
        /// </summary>
        private ImExporterSet imExporterSet;

        #endregion

        #region Konstuktoren

        /// <summary>
        /// This sets nachname directly, so Nachname returns it without looking at marriages.
        /// ImExporterSet stays null.
        /// </summary>
        [Obsolete("Achtung: Dieser Konstruktor sollte nur aus Testcode heraus benutzt werden!")]
        public Person(string vorname, string nachname, long id)
        {
            this.vorname = vorname;
            this.nachname = nachname;
            this.id = id;
        }
        /// <summary>
        /// Leaves every id at 0. It is used for the sentinel and for the query-by-example templates
        /// in Kinder.
        /// </summary>
        public Person()
        {
        }
        /// <summary>
        /// The ids must be given here because the fields are readonly. Otherwise the person is
        /// empty and has no ImExporterSet.
        /// </summary>
        public Person(long VaterId, long MutterId) 
            : this()
        {
            this.vaterId = VaterId;
            this.mutterId = MutterId;
        }
        /// <summary>
        /// Builds a fresh object from the one the importer returns for Id, keeping this
        /// ImExporterSet. The parent ids are copied so that the parents can still be loaded lazily.
        /// </summary>
        public Person(long Id, ImExporterSet ImExporterSet) : this()
        {
            this.ImExporterSet = ImExporterSet;

            Person ImportPerson = ImExporterSet.PersonImporter.LadeObjekt(Id) as Person;

            this.id = Id;
            this.vaterId = ImportPerson.vaterId;
            this.mutterId = ImportPerson.mutterId;
            this.Beruf = ImportPerson.Beruf;
            // For addresses only the place key and the street text are copied, with Ort.PLZ used
            // as the place id. The Adresse objects are rebuilt later with this person's
            // ImExporterSet, and reading ImportPerson.Geburtsadresse may itself build that address
            // first.
            geburtsortId = ImportPerson.Geburtsadresse.Ort.PLZ;
            geburtsAnschrift = ImportPerson.Geburtsadresse.Anschrift;
            this.Geburtsdatum = ImportPerson.Geburtsdatum;
            this.Geschlecht = ImportPerson.Geschlecht;
            // Reading Mutter and Vater on ImportPerson runs its lazy parent loads, so what is
            // copied is a loaded parent or UnbekanntePerson.
            this.Mutter = ImportPerson.Mutter;
            this.NachnameBeiGeburt = ImportPerson.NachnameBeiGeburt;
            this.Sterbedatum = ImportPerson.Sterbedatum;
            this.Taufdatum = ImportPerson.Taufdatum;
            this.Vater = ImportPerson.Vater;
            this.Vorname = ImportPerson.Vorname;
            wohnortId = ImportPerson.Wohnadresse.Ort.PLZ;
            wohnAnschrift = ImportPerson.wohnadresse.Anschrift;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Places are saved before the person, and marriages after it, so each stored record can
        /// refer to an id that already exists. Places go through the person's own exporter, since
        /// a place entered in a dialog carries no ImExporterSet.
        /// </summary>
        public void Speichern()
        {
            // Each step runs only when its exporter is set, so a set with some exporters null
            // stores only part of the data. Reading Geburtsadresse and Wohnadresse here builds
            // them first if they were never read.
            if (ImExporterSet.OrtExporter != null)
            {
                ImExporterSet.OrtExporter.ObjektSpeichern(Geburtsadresse.Ort);
                ImExporterSet.OrtExporter.ObjektSpeichern(Wohnadresse.Ort);
            }

            // The parents load their children again on the next read, so they list this one.
            if(ImExporterSet.PersonExporter != null)
            {
                // The id comes from the exporter's return value, and the marriages and children
                // saved below read it through Id.
                this.id = ImExporterSet.PersonExporter.ObjektSpeichern(this);
                Vater.Kinder = null;
                Mutter.Kinder = null;
            }

            // Reading Heiraten may first query the store. Each marriage then saves itself.
            if(ImExporterSet.HeiratExporter != null)
                foreach (Heirat aHeirat in this.Heiraten)
                    aHeirat.Speichern();

            // Children entered before this person was stored are stored now, linked to its id.
            if (kinder != null && ImExporterSet.PersonExporter != null)
                foreach (Person kind in kinder)
                    if (kind.Id == 0)
                        kind.Speichern();

        }
        /// <summary>
        /// Deletes the person through the person exporter of the set's ExporterSet. Once the id is
        /// back at 0, Id reads like an unsaved person's, so a Kinder list that is not cached yet
        /// returns empty without a query.
        /// </summary>
        public void Loeschen()
        {
            Loeschen(this, this.ImExporterSet.ExporterSet);

            id = 0;
        }
        /// <summary>
        /// Accepts any ISpeicherbar but always hands it to PersonExporter.
        /// </summary>
        public static void Loeschen(ISpeicherbar Obj, ExporterSet exporter)
        {
            exporter.PersonExporter.ObjektLoeschen(Obj);
        }

        #endregion

        /// <summary>
        /// One instance is shared for every unknown relative, and comparisons against it use
        /// reference equality because Person does not overload ==.
        /// </summary>
        private static readonly Person unbekanntePerson;

        #region Eigenschaften

        public static Person UnbekanntePerson
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return unbekanntePerson; }
        }
        #endregion

        /// <summary>
        /// Runs once before Person is first used. The sentinel has no ImExporterSet and its sex is
        /// Unbekannt. With both parent ids at 0, its Vater and Mutter return the sentinel itself,
        /// and its Kinder is an empty list because its Id is 0.
        /// </summary>
        static Person()
        {
            unbekanntePerson = new Person();
            unbekanntePerson.id = 0;

        }

        #region Heirat

        /// <summary>
        /// Queries marriages by example: a template with this person on their own side and
        /// UnbekanntePerson on the other. A person of unknown sex, or one not stored yet, gets an
        /// empty list without a query.
        /// </summary>
        private void heiratsDatenLaden()
        {
            // When this runs while Id is 0, the empty list is cached. The store is not queried
            // after a later Speichern until Heiraten is reset to null.
            if (Id != 0 && ImExporterSet.HeiratImporter != null)
            {
                Heirat h = new Heirat();

                h.Datum = Datum.UnbekanntesDatum;
                h.NachnameNachHeiratBraeutigam = "";
                h.NachnameNachHeiratBraut = "";
                if (this.Geschlecht == Geschlecht.Maennlich)
                {
                    h.Braeutigam  = this;
                    h.Braut = UnbekanntePerson;
                }
                else if (this.Geschlecht == Geschlecht.Weiblich)
                {
                    h.Braut = this;
                    h.Braeutigam = UnbekanntePerson;
                }
                else
                {
                    // Unlike Kinder, this empty list is cached, so later reads do not check the
                    // sex again.
                    this.heiraten = new ArrayList();
                    return;
                }

                this.heiraten = ImExporterSet.HeiratImporter.LadeAehnlicheObjekte(h);
            }
            else
                this.heiraten = new ArrayList();
        }

        #endregion

        #region Properties

        public ImExporterSet ImExporterSet
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return imExporterSet; }
            [System.Diagnostics.DebuggerStepThrough]
            set { imExporterSet = value; }
        }


        private string vorname = "";
        public string Vorname
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return vorname; }
            [System.Diagnostics.DebuggerStepThrough]
            set { vorname = value; }
        }

        /// <summary>
        /// This is read-only from outside and is changed only inside Person: by the constructors,
        /// the static constructor, Speichern and Loeschen.
        /// </summary>
        public long Id
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return id; }
        }

        private string nachnameBeiGeburt = "";
        public string NachnameBeiGeburt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return nachnameBeiGeburt; }
            [System.Diagnostics.DebuggerStepThrough]
            set { nachnameBeiGeburt = value; }
        }
        /// <summary>
        /// Example: with nachname null, a woman whose latest marriage gives "Huber" as the bride's
        /// surname reads "Huber", and with no marriages she reads NachnameBeiGeburt. Reading this
        /// may start the marriage query.
        /// </summary>
        public string Nachname
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { 
                if (nachname != null)
                    return nachname;
                else if(Heiraten == null || Heiraten.Count == 0)
                    return NachnameBeiGeburt; 
                else
                    return NachnameNachLetzterHeirat;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set { nachname = value; }
        }


        private Person vater = null;
        public Person Vater
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Reading Vater may run a store query and caches the result, so the first access
                // can be slow or fail when the store is unavailable. The importer hands out one
                // object per id, so siblings share the same father object.
                if (vater == null)
                    if (vaterId != 0)
                        // Vater ist noch nicht bekannt, jedoch die vaterID,
                        // also werden die VaterDaten aus der Datenbank geholt
                        Vater = ImExporterSet.PersonImporter.LadeObjekt(vaterId) as Person;
                    else
                        // Vaterdaten sind unbekannt 
                        Vater = UnbekanntePerson;

                return vater;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set { vater = value; }
        }

        private Person mutter = null;
        public Person Mutter
        {
            get
            {
                // This mirrors Vater. It loads the mother once by mutterId through the importer,
                // or uses UnbekanntePerson when the id is 0, and caches the result.
                if (mutter == null)
                    if (mutterId != 0)
                        // Mutter ist noch nicht bekannt, jedoch die mutterId, also
                        // werden die MutterDaten aus der Datenbank geholt
                        Mutter = ImExporterSet.PersonImporter.LadeObjekt(mutterId) as Person;
                    else
                        // Mutterdaten sind unbekannt 
                        Mutter = UnbekanntePerson;

                return mutter;
            }
            
            [System.Diagnostics.DebuggerStepThrough]
            set { mutter = value; }
        }

        /// <summary>
        /// Full siblings are the mother's children whose Vater is the same object as this person's,
        /// found by reference comparison, and this person itself is skipped. With an unknown
        /// mother, Mutter.Kinder is empty and so is the result.
        /// </summary>
        public ArrayList Geschwister
        {
            get
            {
                ArrayList Geschwister = new ArrayList();
                Person aKind;

                foreach (object Eintrag in Mutter.Kinder)
                {
                    // Entries that are not a Person are skipped.
                    aKind = Eintrag as Person;
                    if (aKind == null)
                        continue;
                    if (aKind.Vater == Vater && aKind != this)
                        Geschwister.Add(aKind);
                }

                if (Geschwister.Count > 0)
                    return Geschwister;
                else
                    return new ArrayList();
            }
        }

        /// <summary>
        /// Collects the mother's children with a different Vater object and the father's children
        /// with a different Mutter object. This person matches both parents and so never appears.
        /// An unknown parent adds nothing, because the sentinel has no children.
        /// </summary>
        public ArrayList Halbgeschwister
        {
            get
            {
                ArrayList Halbgeschwister = new ArrayList();
                Person aKindDerMutter, aKindDesVaters;

                // Kinder mit selber Mutter und anderem Vater suchen
                foreach (object Eintrag in Mutter.Kinder)
                {
                    aKindDerMutter = Eintrag as Person;
                    if (aKindDerMutter.Vater != Vater)
                        Halbgeschwister.Add(aKindDerMutter);
                }

                // Kinder mit selbem Vater und anderer Mutter suchen
                foreach (object Eintrag in Vater.Kinder)
                {
                    aKindDesVaters = Eintrag as Person;
                    if (aKindDesVaters.Mutter != Mutter)
                        Halbgeschwister.Add(aKindDesVaters);
                }

                if (Halbgeschwister.Count > 0)
                    return Halbgeschwister;
                else
                    return new ArrayList();
            }
        }

        private Datum geburtsdatum = Datum.UnbekanntesDatum;
        public Datum Geburtsdatum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return geburtsdatum; }
            [System.Diagnostics.DebuggerStepThrough]
            set { geburtsdatum = value; }
        }

        /// <summary>
        /// Counts full years when month and day are known on both dates, else only the years. A
        /// death year of 0 means still alive; for example, born 1950 and died 2010 gives 60.
        /// </summary>
        public int Alter
        {
            get
            {
                Datum ende = Sterbedatum.Jahr == 0 ? Datum.Heute : Sterbedatum;
                int alter = ende.Jahr - Geburtsdatum.Jahr;
                // Example: born on day 15, month 6, year 1950 and died on day 10, month 3, year
                // 2010 gives 2010 - 1950 = 60. Month 3 is before month 6, so the age drops to 59.
                // If the birth day were unknown (0), the result would stay 60.
                if (ende.Monat != 0 && ende.Tag != 0 && Geburtsdatum.Monat != 0 && Geburtsdatum.Tag != 0 &&
                    (ende.Monat < Geburtsdatum.Monat || (ende.Monat == Geburtsdatum.Monat && ende.Tag < Geburtsdatum.Tag)))
                    alter--;
                return alter;
            }
        }

        private Datum taufdatum = Datum.UnbekanntesDatum;
        public Datum Taufdatum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return taufdatum; }
            [System.Diagnostics.DebuggerStepThrough]
            set { taufdatum = value; }
        }

        private Adresse wohnadresse = null;
        long wohnortId = 0;
        /// <summary>
        /// wohnortId and wohnAnschrift are read only while no address is set. An address assigned
        /// through the setter is returned as it is and never rebuilt.
        /// </summary>
        public Adresse Wohnadresse
        {
            get
            {
                // Wenn der Wohnort noch nicht bekannt ist, also
                // wenn noch kein Wert eingegeben wurde...
                if (wohnadresse == null)
                    // wohnort aus der Datenbank laden
                    Wohnadresse = new Adresse(new Ort(wohnortId, ImExporterSet), wohnAnschrift);
                return wohnadresse;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set { wohnadresse = value; }
        }

        private Adresse geburtsadresse = null;
        long geburtsortId = 0;
        /// <summary>
        /// This follows the same rule as Wohnadresse, using geburtsortId and geburtsAnschrift.
        /// </summary>
        public Adresse Geburtsadresse
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Wenn der Geburtsort noch nicht bekannt ist, also
                // wenn noch kein Wert eingegeben wurde...
                if (geburtsadresse == null)
                    // geburtsort aus der Datenbank laden
                    Geburtsadresse = new Adresse(new Ort(geburtsortId, ImExporterSet), geburtsAnschrift);
                return geburtsadresse;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set { geburtsadresse = value; }
        }

        public string Beruf
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return beruf; }
            [System.Diagnostics.DebuggerStepThrough]
            set { beruf = value; }
        }

        private Datum sterbedatum = Datum.UnbekanntesDatum;
        public Datum Sterbedatum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return sterbedatum; }
            [System.Diagnostics.DebuggerStepThrough]
            set { sterbedatum = value; }
        }

        private ArrayList heiraten = null;
        /// <summary>
        /// Setting this to null makes the next read query the store again.
        /// </summary>
        public ArrayList Heiraten
        {
            get
            {

                if (heiraten == null)
                    heiratsDatenLaden();
                return heiraten;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set { heiraten = value; }
        }

        /// <summary>
        /// Children are loaded through a query-by-example person with this person set as father or
        /// mother. The result is cached, except for a person of unknown sex or one not stored yet,
        /// who gets a fresh empty list on each read.
        /// </summary>
        private ArrayList kinder = null;
        public ArrayList Kinder
        {
            get
            {
                if (kinder == null)
                {
                    // Id is checked before sex, so an unsaved person never touches ImExporterSet
                    // here.
                    if (Id == 0)
                        return new ArrayList();
                    // The template gets this person's ImExporterSet and only one parent. Its own
                    // parent ids stay 0.
                    Person k = new Person();
                    k.ImExporterSet = ImExporterSet;
                    if (Geschlecht == Geschlecht.Maennlich)
                        k.Vater = this;
                    else if (Geschlecht == Geschlecht.Weiblich)
                        k.Mutter = this;
                    else
                        return new ArrayList();
                    // This is the only place the cache is filled. Speichern clears the parents'
                    // caches by setting their Kinder to null.
                    kinder = ImExporterSet.PersonImporter.LadeAehnlicheObjekte(k);
                }
                return kinder;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set { kinder = value; }
        }

        private Geschlecht geschlecht = Geschlecht.Unbekannt;
        public Geschlecht Geschlecht
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return geschlecht; }
            [System.Diagnostics.DebuggerStepThrough]
            set { geschlecht = value; }
        }

        /// <summary>
        /// Example: Vorname "Anna", birth name "Maier" and a latest marriage surname of "Huber"
        /// give "Anna Huber (geb. Maier)". Without marriages both surnames match and the suffix is
        /// left out.
        /// </summary>
        public string Name
        {
            get
            {

                if (this == Person.UnbekanntePerson)
                    return "Unbekannte Person";

                string s = Vorname + " " + Nachname;

                if (NachnameBeiGeburt != NachnameNachLetzterHeirat)
                    s += " (geb. " + NachnameBeiGeburt + ")";

                return s;
            }
        }

        /// <summary>
        /// Returns the marriage with the latest Datum.
        /// </summary>
        private Heirat letzteHeirat
        {
            get
            {
                if (this.Heiraten == null || this.Heiraten.Count == 0)
                    return Heirat.UnbekannteHeirat;

                else
                {
                    // Starts from the first entry and replaces it only on a strictly later Datum,
                    // so among equal dates the earliest entry in the list wins.
                    Heirat letzte = this.Heiraten[0] as Heirat;

                    foreach (Heirat h in Heiraten)
                    {

                        if (letzte.Datum < h.Datum)
                            letzte = h;
                    }
                    return letzte;
                }
            }
        }

        /// <summary>
        /// Picks the groom's surname for a man and the bride's surname for any other sex, Unbekannt
        /// included. Without marriages it falls back to the birth name.
        /// </summary>
        private string NachnameNachLetzterHeirat
        {
            get
            {
                if (this.letzteHeirat != Heirat.UnbekannteHeirat)
                    return this.Geschlecht == Geschlecht.Maennlich ? letzteHeirat.NachnameNachHeiratBraeutigam : letzteHeirat.NachnameNachHeiratBraut;
                else 
                    return NachnameBeiGeburt;
            }
        }

        #endregion

        #region Personenvergleich ( custom Equals() )

        /// <summary>
        /// Empty first or birth names and zero parent ids act as wildcards, while Geburtsdatum,
        /// Geburtsadresse and Geschlecht must be equal. Reading Geburtsadresse may build the
        /// address lazily on either side. Example: "Anna" with no known parents equals "Anna" with
        /// mutterId 7 when birth names, dates, birth addresses and sex match.
        /// </summary>
        public override bool Equals(object obj)
        {
            Person p = obj as Person;
            if (p == null)
                return false;

            if (this.NachnameBeiGeburt == p.NachnameBeiGeburt || this.NachnameBeiGeburt == "" || p.NachnameBeiGeburt == "")
                if (this.Vorname == p.Vorname || this.Vorname == "" || p.Vorname == "")
                    if (this.Geburtsdatum.Equals(p.Geburtsdatum))
                        if (this.Geburtsadresse.Equals(p.Geburtsadresse))
                            if (this.Geschlecht.Equals(p.Geschlecht))
                                if (this.mutterId == p.mutterId || this.mutterId == 0 || p.mutterId == 0)
                                    if (this.vaterId == p.vaterId || this.vaterId == 0 || p.vaterId == 0)
                                        return true;
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Example: "Anna Huber (geb. Maier) (birth - death)", with the dates as Datum formats
        /// them. The death part is dropped when Sterbedatum is UnbekanntesDatum.
        /// </summary>
        public override string ToString()
        {
            if (this == Person.UnbekanntePerson)
            {
                return "Unbekannte Person";
            }
            else
            {
                if (Sterbedatum != Datum.UnbekanntesDatum)
                    return Name + " (" + Geburtsdatum + " - " + Sterbedatum + ")";
                else
                    return Name + " (" + Geburtsdatum + ")";
            }
        }


    }
}
