/*
 * Maps an integer message id and a current language to a display string taken from a fixed
 * two-dimensional table. The public int fields give each message its row index, and the language
 * fields give the column index. A single private static field holds the current column; it starts
 * as English and is read and replaced through CurLangue and ChangeLangue. GetText combines the
 * caller's row with that stored column, so any text fetched after a language change comes from the
 * new column. No setup call is required before GetText, because the table and the default language
 * are set by their field initializers.
 */
using System;
using System.Collections.Generic;

namespace Speed_Search_Cs
{
    /// <summary>
    /// All members are static, so the class works as one shared lookup service and holds no state
    /// per instance. A caller passes one of the row constants to GetText and gets back the string
    /// in whichever language was last chosen.
    /// </summary>
    public class Translations
    {
        /// <summary>
        /// Equals the number of columns in each row of listetextes, one column per language. A new
        /// language would need this raised, a new id constant equal to the next column index, and
        /// one more string added to every row of the table.
        /// </summary>
        public static int NBLANG = 2;
        /// <summary>
        /// Column index of the French text in every row of listetextes, so passing this value to
        /// ChangeLangue makes GetText return the first string of each pair.
        /// </summary>
        public static int FRANCAIS = 0;
        /// <summary>
        /// Column index of the English text, the second string of each pair in listetextes.
        /// </summary>
        public static int ANGLAIS = 1;
        /// <summary>
        /// Current column used by GetText, shared by every caller in the process. It starts as the
        /// English column, so GetText returns English text until ChangeLangue is called. Only
        /// ChangeLangue writes it after start-up, and nothing here checks that the stored value is
        /// a valid column.
        /// </summary>
        private static int idlang = Translations.ANGLAIS;

        /// <summary>
        /// Each constant from here down is a row index into listetextes rather than an independent
        /// code. Its value must equal the position of its row in the table. The constants run from
        /// 0 to 201 without gaps, so the table needs a row for every value in that range. The
        /// comment above each table row names the constant for that row. Inserting a row in the
        /// middle of the table moves every later message, unless the later constants are renumbered
        /// to match.
        /// </summary>
        public static int NOMFICHIER = 0;
        public static int DANSLEDOSSIER = 1;
        public static int TAILLE = 2;
        public static int TYPE = 3;
        public static int MODIFIELE = 4;
        public static int RECHERCHEFICHIERS = 5;
        public static int NOMFICHIERARECHERCHER = 6;
        public static int PARCOURIR = 7;
        public static int DOSSIERRECHERCHE = 8;
        public static int DEMARRER = 9;
        public static int OPTIONS = 10;
        public static int AIDE = 11;
        public static int QUITTER = 12;
        public static int RECHERCHEDANSFICHIERS = 13;
        public static int ACTION = 14;
        public static int INSERERAPRES = 15;
        public static int INSERERAVANT = 16;
        public static int EFFACER = 17;
        public static int REMPLACER = 18;
        public static int RECHERCHER = 19;
        public static int REMPLACERINSERERTEXTE = 20;
        public static int TEXTEARECHERCHER = 21;
        public static int TROUVE = 22;
        public static int COMPARAISONDOSSIERS = 23;
        public static int REPERTOIRE = 24;
        public static int COMPARAISON = 25;
        public static int DATEDOSSIER = 26;
        public static int DOSSIER = 27;
        public static int COMPARAISONFICHIERS = 28;
        public static int DIFFERENCEPRECEDENTE = 29;
        public static int DIFFERENCESUIVANTE = 30;
        public static int FICHIER = 31;
        public static int VEUILLEZSELECTIONNERDOSSIER = 32;
        public static int TOUSLESFICHIERS = 33;
        public static int COMPARER = 34;
        public static int OUVRIR = 35;
        public static int SUPPRIMER = 36;
        public static int RENOMMER = 37;
        /// <summary>
        /// Row 38 is the row that follows RENOMMER (37) in the table. That row carries no label
        /// comment, but its position still makes it the row for this constant, which keeps every
        /// later row in step with its constant.
        /// </summary>
        public static int PROPRIETES = 38;
        public static int VOUSSELECTIONNERREPERTOIRE = 39;
        public static int RECHERCHEIMPOSSIBLE = 40;
        public static int VOUSENTRERNOMFICHIER = 41;
        public static int DOSSIERNEXISTEPAS = 42;
        public static int ARRETER = 43;
        public static int VOUSENTRERTEXTERECH = 44;
        public static int VOUSENTRERTEXTEINSERER = 45;
        public static int INSERTIONIMPOSSIBLE = 46;
        public static int PASSELECTIONNERDOSSIER = 47;
        public static int DOSSIERSIDENTIQUES = 48;
        public static int RECHERCHETERMINEE = 49;
        /// <summary>
        /// This entry and NEXISTEPAS hold sentence fragments, "The directory" and "does not exist."
        /// in English. They form a full message only when placed around other text, such as a
        /// directory name, outside this class.
        /// </summary>
        public static int LEDOSSIER = 50;
        public static int NEXISTEPAS = 51;
        public static int PASSELECTIONNERFICHIER = 52;
        public static int LEFICHIER = 53;
        public static int UNIQUEMENTDOSSIER = 54;
        public static int FICHIERSDIFFERENTS = 55;
        public static int FICHIERSIDENTIQUES = 56;
        public static int RECHSTOPPEEUTILISATEUR = 57;
        /// <summary>
        /// FICHIERTROUVE and FICHIERSTROUVES hold the singular and plural forms of the same words.
        /// GetText does not pick between them, so the caller chooses the index that matches its
        /// count. The pairs for differences, occurrences, modified files and days left follow the
        /// same pattern.
        /// </summary>
        public static int FICHIERTROUVE = 58;
        public static int FICHIERSTROUVES = 59;
        public static int EN = 60;
        public static int OUVRIRFICHIER = 61;
        public static int AFFICHERPROPRIETES = 62;
        public static int SUPPRIMERFICHIER = 63;
        public static int RENOMMERFICHIER = 64;
        public static int IMPOSSIBLELIREFICHIER = 65;
        public static int DIFFERENCETROUVEE = 66;
        public static int DIFFERENCESTROUVEES = 67;
        public static int FINDOCUMENTATTEINTE = 68;
        public static int DEBUTDOCUMENTATTEINT = 69;
        /// <summary>
        /// Holds the unit abbreviation only, "Kb" in English. The number it qualifies comes from
        /// the caller, and MO and OCTETS later in the list work the same way.
        /// </summary>
        public static int KO = 70;
        public static int IMPOSSIBLEOUVRIRFICHIER = 71;
        public static int ERREUR = 72;
        /// <summary>
        /// Holds only the end of a message, beginning with "is protected in writing". It reads
        /// correctly only after a file name supplied by the caller, for example after the LEFICHIER
        /// text.
        /// </summary>
        public static int PROTEGEECRITUREDEJAUTILISE = 73;
        public static int IMPOSSIBLEMODIFIER = 74;
        public static int MODIFICATIONSTERMINEES = 75;
        public static int FICHIERMODIFIE = 76;
        public static int FICHIERSMODIFIES = 77;
        public static int RECHERCHEDANS = 78;
        public static int CHARGEEXTENSIONSENCOURS = 79;
        public static int DUDOSSIER = 80;
        public static int CANCEL = 81;
        public static int PRESELECTIONS = 82;
        public static int DEFAUT = 83;
        public static int SAUVEGARDER = 84;
        public static int AJOUTER = 85;
        public static int EXTENSIONS = 86;
        public static int TYPESFICHIER = 87;
        public static int SELECTIONEXTENSIONS = 88;
        public static int SUPPRIMEREXTNONCOCHEES = 89;
        public static int SUPPREXTNONUTILISEES = 90;
        public static int EFFACERSAUVEGARDECONFIG = 91;
        public static int CONFIRMATION = 92;
        public static int OUI = 93;
        public static int OUIPOURTOUS = 94;
        public static int NON = 95;
        public static int NONPOURTOUS = 96;
        public static int OCCURENCETROUVEE = 97;
        public static int OCCURENCESTROUVEES = 98;
        public static int DANSLEFICHIER = 99;
        public static int VOULEZVOUSMODIFIER = 100;
        public static int VEUILLEZENTREREXTENSION = 101;
        public static int NOUVELLEEXTENSION = 102;
        public static int FORMATEXTINCORRECT = 103;
        public static int IMPOSSIBLEAJOUTER = 104;
        public static int OPTIONSAFFICHAGE = 105;
        public static int AFFICHERUNIQUEMENTDANSDOSSIER = 106;
        public static int AFFICHERIDENTIQUES = 107;
        public static int AFFICHERDIFFERENTS = 108;
        public static int OPTIONSRECHERCHE = 109;
        public static int INCLURE = 110;
        public static int EXCLURE = 111;
        public static int RECHERCHERSOUSDOSSIERS = 112;
        public static int FILTRE = 113;
        public static int FORMATLISTEEXTINCORRECT = 114;
        public static int IMPOSSIBLECONTINUER = 115;
        /// <summary>
        /// Holds the labels of a search option for the start and end of a line. ESPACEDEBUTLIGNE at
        /// 117 follows ESPACEFINLIGNE at 116, and the table rows keep that same order.
        /// </summary>
        public static int ESPACEFINLIGNE = 116;
        public static int ESPACEDEBUTLIGNE = 117;
        public static int RECHERCHEREMPLACEMENT = 118;
        public static int DATE1INFERIEURDATE2 = 119;
        public static int CONFIRMAVANTMODIF = 120;
        public static int MO = 121;
        public static int OCTETS = 122;
        public static int MOINSDE = 123;
        public static int PLUSDE = 124;
        public static int ETLE = 125;
        public static int INCLURECACHESSYSTEME = 126;
        public static int DIFFERENCEMAJMIN = 127;
        public static int DERNIEREMODIFENTRELE = 128;
        public static int TAILLEDUFICHIER = 129;
        public static int ENTRERNOMCONFIG = 130;
        public static int SAUVEGARDERSELECTION = 131;
        public static int NOMDEJAUTILISE = 132;
        public static int NOMCARACTEREALPHANUM = 133;
        public static int NOMEXISTEDEJA = 134;
        public static int LEREMPLACER = 135;
        public static int BONDECOMMANDE = 136;
        public static int REMPLISSEZFICHE = 137;
        public static int RUBRIQUEENGRAS = 138;
        public static int CIVILITE = 139;
        public static int MR = 140;
        public static int MME = 141;
        public static int MLLE = 142;
        public static int NOM = 143;
        public static int PRENOM = 144;
        public static int ADRESSEEMAIL = 145;
        public static int SOCIETE = 146;
        public static int ADRESSE = 147;
        public static int CODEPOSTAL = 148;
        public static int VILLE = 149;
        public static int PAYS = 150;
        public static int SOUHAITERECEVOIR = 151;
        public static int CODEPOURLOGICIEL = 152;
        public static int CODESPOURLOGICIEL = 153;
        public static int PARVENIRREGLEMENT = 154;
        public static int MODEDEPAIEMENT = 155;
        public static int PARCHEQUE = 156;
        public static int PARMANDAT = 157;
        public static int ENLIQUIDE = 158;
        public static int SUGGESTIONSREMARQUES = 159;
        /// <summary>
        /// INFOSIMPRIM1 and INFOSIMPRIM2 are among the longest entries. INFOSIMPRIM1 has an
        /// embedded \n in both languages, so the returned text spans more than one line when it is
        /// shown.
        /// </summary>
        public static int INFOSIMPRIM1 = 160;
        public static int INFOSIMPRIM2 = 161;
        public static int IMPRIMER = 162;
        public static int PASREMPLIRUBRIQUE = 163;
        public static int LE = 164;
        /// <summary>
        /// MONREGLEMENT1 and MONREGLEMENT2 are designed to surround an amount supplied by the
        /// caller. In English the first part is just "My", so the word order differs between the
        /// two columns.
        /// </summary>
        public static int MONREGLEMENT1 = 165;
        public static int MONREGLEMENT2 = 166;
        public static int RETOURNEZBONCOMMANDE = 167;
        public static int RETOURNEZBONCOMMANDE2 = 168;
        public static int POSEZQUESTIONS = 169;
        public static int POSEZQUESTIONS2 = 170;
        public static int SIGNATURE = 171;
        public static int COMMANDER = 172;
        public static int PAIEMENTCBLIGNE = 173;
        public static int RECEPTIONCODE24H = 174;
        public static int INFOSPAIEMENTCB = 175;
        public static int PAGECOMMANDEINTERNET = 176;
        public static int AUTRESPAIEMENTS = 177;
        public static int RECEPTIONCODE5J = 178;
        public static int INFOSPAIEMENTCHEQUE = 179;
        public static int AFFICHERBONCOMMANDE = 180;
        public static int IMPOSSIBLETROUVERPROGRAMME = 181;
        /// <summary>
        /// Several entries from here on contain \n line breaks in both language columns. GetText
        /// returns them unchanged, so a multi-line message box needs no extra formatting.
        /// </summary>
        public static int RECEVREZVOTRECODE = 182;
        public static int COMMANDETERMINEE = 183;
        public static int ENREGISTREMENTLOGICIEL = 184;
        public static int NOMPRENOM = 185;
        public static int CODEENREGISTREMENT = 186;
        public static int VALIDER = 187;
        public static int ENTRERNOMPRENOM = 188;
        public static int ENTRERCODE = 189;
        public static int MAUVAISCODE = 190;
        public static int CODECORRECT = 191;
        public static int FELICITATIONS = 192;
        public static int VERSIONEVALUATION = 193;
        public static int EVALUATIONTERMINEE = 194;
        public static int CLIQUEZCOMMANDER = 195;
        public static int ENTRERMONCODE = 196;
        public static int FERMER = 197;
        /// <summary>
        /// JOURRESTANT is the singular form and JOURSRESTANTS the plural form of the text after a
        /// remaining-day count. The caller picks one to suit the number it shows.
        /// </summary>
        public static int JOURRESTANT = 198;
        public static int JOURSRESTANTS = 199;
        public static int EVALUER = 200;
        /// <summary>
        /// Last and highest row index. A message added after it takes the value 202 and must be
        /// appended as the final row of listetextes, with both a French and an English string.
        /// </summary>
        public static int ENTRER = 201;

        /// <summary>
        /// Holds one row per message and one column per language; the column order follows FRANCAIS
        /// = 0 and ANGLAIS = 1. Every row initializer must contain exactly two strings, because C#
        /// rejects a rectangular array initializer whose rows differ in length. A row's position,
        /// not its label comment, decides which constant reaches it. For example, the row for
        /// OUVRIR (35) holds "Ouvrir" and "Open".
        /// </summary>
        private static string[,] listetextes = new string[,]{
			//NOMFICHIER
			{"Nom du fichier","File Name"},
			//DANSLEDOSSIER
			{"Dans le dossier","Location"},
			//TAILLE
			{"Taille","Size"},
			//TYPE
			{"Type","Type"},
			//MODIFIELE
			{"Modifié le","Last modification"},
			//RECHERCHEFICHIERS
			{"Recherche de fichiers","Search for files"},
		    //NOMFICHIERARECHERCHER
			{"Nom ou partie du nom du fichier à rechercher","Name or part of the name of the file to search"},
			//PARCOURIR
			{"Parcourir","Browse"},
			//DOSSIERRECHERCHE
			{"Dossier de recherche","Search directory"},
			//DEMARRER
			{"Démarrer","Start"},
			//OPTIONS
			{"Options","Options"},
			//AIDE
			{"Aide","Help"},
			//QUITTER
			{"Quitter","Exit"},
			//RECHERCHEDANSFICHIERS
			{"Recherche/Remplacement dans les fichiers", "Search/Replace in files"},
			//ACTION
			{"Action", "Action"},
			//INSERERAPRES
			{"Insérer après","Insert after"},
			//INSERERAVANT
			{"Insérer avant","Insert before"},
			//EFFACER
			{"Effacer","Delete"},
			//REMPLACER
			{"Remplacer","Replace"},
			//RECHERCHER
			{"Rechercher","Search"},
			//REMPLACERINSERERTEXTE
			{"Remplacer par/Insérer le texte","Replace by/Insert the text"},
			//TEXTEARECHERCHER
			{"Texte à rechercher","Text to search"},
			//TROUVE
			{"Trouvé","Found"},
			//COMPARAISONDOSSIERS
			{"Comparaison de dossiers","Compare directories"},
			//REPERTOIRE
			{"Répertoire","Directory"},
			//COMPARAISON
			{"Comparaison","Comparison"},
			//DATEDOSSIER
			{"Date dossier","Date of directory"},
			//DOSSIER
			{"Dossier","Directory"},
			//COMPARAISONFICHIERS
			{"Comparaison de fichiers","Compare files"},
			//DIFFERENCEPRECEDENTE
			{"Différence précédente","Previous difference"},
			//DIFFERENCESUIVANTE
			{"Différence suivante","Next difference"},
			//FICHIER
			{"Fichier","File"},
			//VEUILLEZSELECTIONNERDOSSIER
			{"Veuillez sélectionner le dossier de recherche","Select the search directory"},
			//TOUSLESFICHIERS
			{"Tous les fichiers", "All files"},
			//COMPARER
			{"Comparer","Compare"},
			//OUVRIR
			{"Ouvrir","Open"},
			//SUPPRIMER
			{"Supprimer","Delete"},
			//RENOMMER
			{"Renommer","Rename"},
			{"Propriétés","Properties"},
			//VOUSSELECTIONNERREPERTOIRE
			{"Vous devez sélectionner un répertoire de recherche.", "You have to select a search directory."},
			//RECHERCHEIMPOSSIBLE
			{"Recherche impossible", "Impossible to search"},
			//VOUSENTRERNOMFICHIER
			{"Vous devez entrer un nom de fichier.", "You have to enter a file name."},
			//DOSSIERNEXISTEPAS
			{"Le dossier de recherche sélectionné n'existe pas.", "The selected search directory does not exist."},
			//ARRETER
			{"Arrêter","Stop"},
			//VOUSENTRERTEXTERECH
			{"Vous devez entrer un texte à rechercher.", "You have to enter a text to search."},
			//VOUSENTRERTEXTEINSERER
			{"Vous devez entrer un texte à insérer.", "You have to enter a text to insert."},
			//INSERTIONIMPOSSIBLE
			{"Insertion impossible","Impossible to insert"},
			//PASSELECTIONNERDOSSIER
			{"Vous n'avez pas selectionné le dossier", "You have not selected the directory"},
			//DOSSIERSIDENTIQUES
			{"Les deux dossiers spécifiés sont identiques.", "Both specified directories are identical."},
			//RECHERCHETERMINEE
			{"Recherche terminée","End of research"},
			//LEDOSSIER
			{"Le dossier","The directory"},
			//NEXISTEPAS
			{"n'existe pas.","does not exist."},
			//PASSELECTIONNERFICHIER
			{"Vous n'avez pas sélectionné le fichier","You have not selected the file"},
			//LEFICHIER
			{"Le fichier","The file"},
			//UNIQUEMENTDOSSIER
			{"Uniquement dans le dossier","Only in directory"},
			//FICHIERSDIFFERENTS
			{"Les fichiers sont différents","Files are different"},
			//FICHIERSIDENTIQUES
			{"Les fichiers sont identiques","Files are identical"},
			//RECHSTOPPEEUTILISATEUR
			{"Recherche stoppée par l'utilisateur","Research stopped by the user"},
			//FICHIERTROUVE
			{"fichier trouvé","file found"},
			//FICHIERSTROUVES
			{"fichiers trouvés","files found"},
			//EN
			{"en","in"},
			//OUVRIRFICHIER
			{"Ouvrir le fichier","Open the file"},
			//AFFICHERPROPRIETES
			{"Afficher les propriétés du fichier","Show properties of the file"},
			//SUPPRIMERFICHIER
			{"Supprimer le fichier","Delete the file"},
			//RENOMMERFICHIER
			{"Renommer le fichier","Rename the file"},
			//IMPOSSIBLELIREFICHIER
			{"Impossible de lire le fichier","Impossible to read the file"},
			//DIFFERENCETROUVEE
			{"différence trouvée","difference found"},
			//DIFFERENCESTROUVEES
			{"différences trouvées","differences found"},
			//FINDOCUMENTATTEINTE
			{"Fin du document atteinte","End of file reached"},
			//DEBUTDOCUMENTATTEINT
			{"Début du document atteint","Beginning of file reached"},
			//KO
			{"Ko","Kb"},
			//IMPOSSIBLEOUVRIRFICHIER
			{"Impossibe d'ouvrir le fichier","Impossible to open the file"},
			//ERREUR
			{"Erreur","Error"},
			//PROTEGEECRITUREDEJAUTILISE
			{"est protégé en écriture ou est déjà utilisé par un autre programme.","is protected in writing or is already used by an other application."},
			//IMPOSSIBLEMODIFIER
			{"Imposible de modifier","Impossible to modify"},
			//MODIFICATIONSTERMINEES
			{"Modifications terminées","End of modifications"},
			//FICHIERMODIFIE
			{"Fichier modifié","File modified"},
			//FICHIERSMODIFIES
			{"Fichiers modifiés","Files modified"},
			//RECHERCHEDANS
			{"Recherche dans","Search in"},
			//CHARGEEXTENSIONSENCOURS
			{"Chargement des extensions en cours ...","File extensions loading in progress .."},
			//DUDOSSIER
			{"du dossier","from directory"},
			//CANCEL
			{"Annuler","Cancel"},
			//PRESELECTIONS
			{"Présélections","Preselections"},
			//DEFAUT
			{"Défaut","Default"},
			//SAUVEGARDER
			{"Sauvegarder","Save"},
			//AJOUTER
			{"Ajouter","Add"},
			//EXTENSIONS
			{"Extensions","Extensions"},
			//TYPESFICHIER
			{"Types de fichier","Types of file"},
			//SELECTIONEXTENSIONS
			{"Sélection des extensions","Selection of extensions"},
			//SUPPRIMEREXTNONCOCHEES
			{"Voulez-vous supprimer de la liste les extensions non cochées ?","Do you want to delete in the list the not checked extensions ?"},
			//SUPPREXTNONUTILISEES
			{"Suppression des extensions non utilisées","Deletion of the not used extensions"},
			//EFFACERSAUVEGARDECONFIG
			{"Voulez-vous effacer définitivement la sauvegarde de la configuration","Do you really want to delete the configuration"},
			//CONFIRMATION
			{"Confirmation","Confirmation"},
			//OUI
			{"Oui","Yes"},
			//OUIPOURTOUS
			{"Oui pour tous","Yes to all"},
			//NON
			{"Non","No"},
			//NONPOURTOUS
			{"Non pour tous","No to all"},
			//OCCURENCETROUVEE
			{"occurence trouvée","occurence found"},
			//OCCURENCESTROUVEES
			{"occurences trouvées","occurences found"},
			//DANSLEFICHIER
			{"dans le fichier","in the file"},
			//VOULEZVOUSMODIFIER
			{"Voulez-vous modifier ?", "Do you want to modify ?"},
			//VEUILLEZENTREREXTENSION
			{"Veuillez entrer la nouvelle extension","Enter the new extension"},
			//NOUVELLEEXTENSION
			{"Nouvelle extension","New extension"},
			//FORMATEXTINCORRECT
			{"Format d'extension incorrect","Incorrect extension format"},
			//IMPOSSIBLEAJOUTER
			{"Impossible d'ajouter","Impossible to add"},
			//OPTIONSAFFICHAGE
			{"Options d'affichage","Display options"},
			//AFFICHERUNIQUEMENTDANSDOSSIER
			{"Afficher les fichiers uniquement présents dans le dossier","Show the files only present in the directory"},
			//AFFICHERIDENTIQUES
			{"Afficher les fichiers identiques","Show identical files"},
			//AFFICHERDIFFERENTS
			{"Afficher les fichiers différents","Show different files"},
			//OPTIONSRECHERCHE
			{"Options de recherche","Search options"},
			//INCLURE
			{"Inclure","Include"},
			//EXCLURE
			{"Exclure","Exclude"},
			//RECHERCHERSOUSDOSSIERS
			{"Rechercher dans les sous-dossiers","Search in sub-directories"},
			//FILTRE
			{"Filtre","Filter"},
			//FORMATLISTEEXTINCORRECT
			{"Le format de la liste d'extensions est incorrect","The format of the list of extensions is incorrect"},
			//IMPOSSIBLECONTINUER
			{"Impossible de continuer","Impossible to continue"},
			//ESPACEFINLIGNE
			{"Prendre en compte les espaces blancs en fin de ligne","Take into account the spaces at the end of line"},
			//ESPACEDEBUTLIGNE
			{"Prendre en compte les espaces blancs en début de ligne","Take into account the spaces at the beginning of line"},
			//RECHERCHEREMPLACEMENT
			{"Recherche/Remplacement","Research/Replacement"},
			//DATE1INFERIEURDATE2
			{"La première date doit être inférieure à la deuxième date","The first date must be inferior to the second date"},
			//CONFIRMAVANTMODIF
			{"Confirmation avant modification","Confirmation before modification"},
			//MO
			{"Mo","Mb"},
			//OCTETS
			{"octets","bytes"},
			//MOINSDE
			{"Moins de","Less than"},
			//PLUSDE
			{"Plus de","More than"},
			//ETLE
			{"et le","and the"},
			//INCLURECACHESSYSTEME
			{"Inclure les fichiers cachés et système","Include hidden and system files"},
			//DIFFERENCEMAJMIN
			{"Différence Majuscule/minuscule","Case sensitive"},
			//DERNIEREMODIFENTRELE
			{"Dernière modification entre le","Last modification between the"},
			//TAILLEDUFICHIER
			{"Taille du fichier","File size"},
			//ENTRERNOMCONFIG
			{"Veuillez entrer un nom pour cette configuration","Enter a name for this configuration"},
			//SAUVEGARDERSELECTION
			{"Sauvegarder la sélection","Save the selection"},
			//NOMDEJAUTILISE
			{"Ce nom est déjà utilisé.","This name is already used."},
			//NOMCARACTEREALPHANUM
			{"Le nom doit être composé uniquement de caractères alphanumériques.","The name has to consist only of alphanumeric characters."},
			//NOMEXISTEDEJA
			{"Ce nom existe déjà.","This name already exists."},
			//LEREMPLACER
			{"Le remplacer ?","Replace it ?"},
			//BONDECOMMANDE
			{"Bon de commande","Order form"},
			//REMPLISSEZFICHE
			{"Remplissez votre fiche client","Fill the order form"},
			//RUBRIQUEENGRAS
			{"(Les rubriques en gras sont indispensables)","(Fields in bold are indispensable)"},
			//CIVILITE
			{"Civilité","Civility"},
			//MR
			{"Mr","Mr."},
			//MME
			{"Mme","Mrs"},
			//MLLE
			{"Mlle","Miss"},
			//NOM
			{"Nom","Name"},
			//PRENOM
			{"Prénom","First name"},
			//ADRESSEEMAIL
			{"Adresse e-mail","E-mail"},
			//SOCIETE
			{"Société","Company"},
			//ADRESSE
			{"Adresse","Adress"},
			//CODEPOSTAL
			{"Code postal","Post code"},
			//VILLE
			{"Ville","Town"},
			//PAYS
			{"Pays","Country"},
			//SOUHAITERECEVOIR
			{"Je souhaite recevoir","I wish to receive"},
			//CODEPOURLOGICIEL
			{"code d'enregistrement pour le logiciel","registration code for the software"},
			//CODESPOURLOGICIEL
			{"codes d'enregistrement pour le logiciel","registration codes for the software"},
			//PARVENIRREGLEMENT
			{"Je vous fais parvenir un réglement de","I send you a payment of"},
			//MODEDEPAIEMENT
			{"Mode de paiement","Method of payment"},
			//PARCHEQUE
			{"par chèque","by cheque"},
			//PARMANDAT
			{"par mandat","by postal order"},
			//ENLIQUIDE
			{"en liquide","by cash"},
			//SUGGESTIONSREMARQUES
			{"Suggestions et remarques","Suggestions and comments"},
			//INFOSIMPRIM1
			{"Imprimez ce bon de commande ou recopiez-le sur papier-libre et envoyez-le accompagné\nde votre réglement libellé à l'ordre de Durand Martin à l'adresse suivante",
				"Print this order form or apply it in writing and send it accompanied with your payment\nto the order of Durand Martin at the following address"},
			//INFOSIMPRIM2
			{"Vous recevrez votre code personnalisé sur votre adresse e-mail dès bonne réception de votre bon de commande et de votre réglement.",
				"You will receive your personalized code on your e-mail from good reception of your order form and your payment."},
			//IMPRIMER
			{"Imprimer","Print"},
			//PASREMPLIRUBRIQUE
			{"Vous n'avez pas rempli la rubrique","You have not fill the field"},
			//LE
			{"Le","The"},
			//MONREGLEMENT1
			{"Mon réglement de","My"},
			//MONREGLEMENT2
			{"est joint à cet envoi","payment is joined to this sending"},
			//RETOURNEZBONCOMMANDE
			{"Retournez ce bon de commande accompagné de votre réglement libellé","Return this order form accompanied with your payment to the order"},
			//RETOURNEZBONCOMMANDE2
			{"à l'ordre de Martin Durand à l'adresse suivante","of Martin Durand at the following address"},
			//POSEZQUESTIONS
			{"Vous pouvez poser vos questions sur votre règlement par email à l'adresse","You can ask your questions on your payment by e-mail at the address"},
			//POSEZQUESTIONS2
			{"ou par courrier à l'adresse postale ci-dessus.","or by letter at the postal address above."},
			//SIGNATURE
			{"Signature","Signature"},
			//COMMANDER
			{"Commander","Order"},
			//PAIEMENTCBLIGNE
			{"Paiement par Carte Bancaire en ligne","Payment by bank card on-line"},
			//RECEPTIONCODE24H
			{"Réception de votre code par e-mail dans les 24 h","Reception of your code by e-mail within 24 h"},
			//INFOSPAIEMENTCB
			{"Le paiement de votre licence s'effectue directement et immédiatement par carte bancaire sur le serveur 100% sécurisé de PayPal.","The payment of your license is made directly and at once by bank card on the secure server of PayPal."},
			//PAGECOMMANDEINTERNET
			{"Cliquez ici pour accéder à la page de commande sur Internet","Click here to show the page of order on Internet"},
			//AUTRESPAIEMENTS
			{"Autres modes de paiement","Other method of payment"},
			//RECEPTIONCODE5J
			{"Réception de votre code par e-mail dans les 5-7 jours","Réception of your code by e-mail within 5-7 days"},
			//INFOSPAIEMENTCHEQUE
			{"Le paiement de votre licence s'effectue par courrier postal.","The payment of your license is made by postal letter."},
			//AFFICHERBONCOMMANDE
			{"Cliquez ici pour afficher le bon de commande","Click here to show the order form"},
			//IMPOSSIBLETROUVERPROGRAMME
			{"Impossible de trouver un programme pour afficher la page Internet.","Impossible to find a application to show the Web page."},
			//RECEVREZVOTRECODE
			{"Vous recevrez votre code d'enregistrement, dès\nbonne réception de votre bon de commande\net de votre règlement, sur votre e-mail","You will receive your registration code, from\ngood reception of your order form and\nyour payment, on your e-mail"},
			//COMMANDETERMINEE
			{"Commande terminée","End of order"},
			//ENREGISTREMENTLOGICIEL
			{"Enregistrement du logiciel","Registration"},
			//NOMPRENOM
			{"Nom Prénom","Name First name"},
			//CODEENREGISTREMENT
			{"Code d'enregistrement","Registration code"},
			//VALIDER
			{"Valider","OK"},
			//ENTRERNOMPRENOM
			{"Vous devez entrer vos nom et prénom.","You have to enter your name and first name."},
			//ENTRERCODE
			{"Vous devez entrer votre code d'enregistrement.","You have to enter your registration code."},
			//MAUVAISCODE
			{"Mauvais code d'enregistrement.\nUtilisez le bon de commande pour obtenir votre code personnel.","Bad registration code.\nUse the order form to obtain your personal code."},
			//CODECORRECT
			{"Code d'enregistrement correct.\nVotre exemplaire est maintenant enregistré.","Correct registration code.\nYour copy is now registered."},
			//FELICITATIONS
			{"Félicitations","Congratulations"},
			//VERSIONEVALUATION
			{"Version d'évaluation","Trial version"},
			//EVALUATIONTERMINEE
			{"Cette version est limitée à 30 jours d'utilisation.\nLa période d'évaluation est terminée.","This version is limited in 30 days of use.\nThe period of evaluation is ended."},
			//CLIQUEZCOMMANDER
			{"Cliquez sur le bouton \"Commander\" pour\nobtenir votre code d'enregistrement personnel.","Click the button \"Order\" to obtain\nyour personal registration code."},
			//ENTRERMONCODE
			{"Entrer mon code","Enter my code"},
			//FERMER
			{"Fermer","Close"},
			//JOURRESTANT
			{"jour restant","day left"},
			//JOURSRESTANTS
			{"jours restants","days left"},
            //EVALUER
			{"Evaluer","Evaluate"},
			//ENTRER
			{"Entrer","Enter"}
        };


        /// <summary>
        /// Returns the text for one message in the current language by indexing the table with the
        /// caller's row and the stored column. For example, with the default English column,
        /// GetText(Translations.OUVRIR) reads listetextes[35, 1] and returns "Open". After
        /// ChangeLangue(Translations.FRANCAIS) the same call reads listetextes[35, 0] and returns
        /// "Ouvrir".
        /// </summary>
        public static string GetText(int mnemo)
        {
            // The row comes from the argument and the column from shared state. A mnemo outside
            // the row range, or an idlang value set outside 0 to 1, makes the array access throw
            // IndexOutOfRangeException here rather than return a fallback string.
            return Translations.listetextes[mnemo, Translations.idlang];
        }

        /// <summary>
        /// Returns the current language column, which the caller can compare with FRANCAIS or
        /// ANGLAIS. It returns ANGLAIS until ChangeLangue stores a different value.
        /// </summary>
        public static int CurLangue()
        {
            // Reads the same shared field that GetText uses, so the returned value always
            // describes the column the next GetText call will read.
            return Translations.idlang;
        }

        /// <summary>
        /// Selects the language column for all later GetText calls made anywhere in the process.
        /// Texts a caller has already fetched keep their old language, so anything displayed
        /// earlier stays in that language until the caller fetches its texts again.
        /// </summary>
        public static void ChangeLangue(int id)
        {
            // The id is stored without a range check. An id other than 0 or 1 is accepted here,
            // and the next GetText call then fails. The field is written without locking, so a
            // change made on one thread has no defined ordering against GetText calls made on
            // other threads.
            Translations.idlang = id;
        }
    }
}
