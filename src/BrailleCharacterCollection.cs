/*
 * Builds a fixed table of 256 BrailleCharacter entries, one for each code from 0 to 255, and
 * exposes it by position, by count and by enumeration, with no way to add or remove entries. The
 * constructor creates the backing ArrayList and then calls Fill, which clears it and adds one
 * entry per code in ascending order. After construction, the entry at index n is therefore the one
 * built with number n. Only Fill writes to the list, so Count and the order seen by enumeration
 * stay the same for the life of an instance. Each entry receives a number, a character, two
 * eight-position dot patterns, a German name and an English name.
 */
using System.Collections;

namespace Ralnetec.ZALBEVIO
{
	#region -BrailleCharacterCollection-

	/// <summary>
	/// Kollektion aller braillescher Zeichen
	/// </summary>
	public class BrailleCharacterCollection:IEnumerable
	{
		#region Felder

		// Liste mit allen Braillevarianten
		private ArrayList _list;

		#endregion

		#region Konstruktion asequenzen

		/// <summary>
		/// Erzeugt einen neue BrailleCharacterCollection und initialisiert die Liste
		/// </summary>
		public BrailleCharacterCollection()
		{
			// The list must exist before Fill runs, because Fill calls Clear and Add on it;
			// running Fill first would throw a NullReferenceException.
			_list = new ArrayList();
			// This is the only call to Fill, so the table is built exactly once per instance, and
			// it holds 256 rows as soon as the constructor returns.
			Fill();
		}

		#endregion

		#region Eigenschaften asequenzen

		/// <summary>
		/// Zugriff auf die Brailleschen Zeichen
		/// </summary>
		public BrailleCharacter this[int index]
		{
			// ArrayList stores object, so the cast restores the element type; it cannot fail here
			// because Fill adds nothing but BrailleCharacter instances. An index below 0, or at or
			// above Count (256), makes ArrayList throw ArgumentOutOfRangeException. Because rows
			// are added in order of their number, this[65] returns the entry built as number 65
			// with 'A', and any byte value is a valid index.
			get {  return(BrailleCharacter)_list[index]; }
		}

		/// <summary>
		/// Anzahl der Zeichen
		/// </summary>
		public int Count
		{
			// Reads the live list size rather than a stored constant; since only Fill adds rows,
			// and it runs once, this is always 256.
			get {return _list.Count; }
		}

		#endregion

		#region Methoden asequenzen

		/// <summary>
		/// Liste durchwandern
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Returns the ArrayList's own enumerator, so foreach yields plain object values in
			// index order, from 0 to 255, and callers must cast each one to BrailleCharacter.
			// Because the list is never changed after construction, the enumerator is not
			// invalidated while iterating.
			return _list.GetEnumerator();
		}

		#endregion

		#region Initialisieren des Alphabets asequenzen

		/// <summary>
		/// Befüllt die internen Listen mit den Werten des Brailleschen Alphabets
		/// </summary>
		private void Fill()
		{
			// Clearing first keeps the table at exactly 256 rows even if the list already held
			// entries. The order of the Add calls below is the index order, so moving, inserting
			// or removing a row shifts every later index away from its number.
			_list.Clear();

			//				 acsii decimal	unicode			GB
			//			          code  value	braillecode		braille code
			//						Dec Hex 	"00 - FF"		"0 - 7"
			//                      /~~~~~~~~~  ~~~~~~~~~~~~~   ~~~~~~~~~~
			_list.Add(new BrailleCharacter(0,'?',"..345.78",	"..345.78"	,"NUL","NUL"));		/*NUL*/
			// Rows 0 to 31 pass '?' as their character, the same character that row 63 passes, so
			// the character argument is not a unique key; the number is. In the first pattern
			// column, each of these rows equals the row 64 higher plus dot 8. For example, row 1
			// takes 'A' "1.....7." and adds dot 8 to give "1.....78".
			_list.Add(new BrailleCharacter(1,'?',"1.....78",	"1.....78"	,"SOH","SOH"));		/*SOH*/
			_list.Add(new BrailleCharacter(2,'?',"12....78",	"12....78"	,"STX","STX"));		/*STX*/
			// In rows like this one, position k of the eight-character pattern holds the digit k
			// when dot k is set and a point when it is not, so "1..4..78" sets dots 1, 4, 7 and 8.
			_list.Add(new BrailleCharacter(3,'?',"1..4..78",	"1..4..78"	,"ETX","ETX"));		/*ETX*/
			_list.Add(new BrailleCharacter(4,'?',"1..45.78",	"1..45.78"	,"EOT","EOT"));		/*EOT*/
			_list.Add(new BrailleCharacter(5,'?',"1...5.78",	"1...5.78"	,"ENQ","ENQ"));		/*ENQ*/
			_list.Add(new BrailleCharacter(6,'?',"12.4..78",	"12.4..78"	,"ACK","ACK"));		/*ACK*/
			_list.Add(new BrailleCharacter(7,'?',"12.45.78",	"12.45.78"	,"BEL","BEL"));		/*BEL*/
			_list.Add(new BrailleCharacter(8,'?',"12..5.78",	"12..5.78"	,"BS","BS"));		/*BS*/
			_list.Add(new BrailleCharacter(9,'?',".2.4..78",	".2.4..78"	,"HT","HT"));		/*HT*/
			// For rows 0 to 26 both pattern columns carry the same string, so either column gives
			// the same cell for these codes.
			_list.Add(new BrailleCharacter(10,'?',".2.45.78",	".2.45.78"	,"LF","LF"));		/*LF*/
			_list.Add(new BrailleCharacter(11,'?',"1.3...78",	"1.3...78"	,"VT","VT"));		/*VT*/
			_list.Add(new BrailleCharacter(12,'?',"123...78",	"123...78"	,"FF","FF"));		/*FF*/
			_list.Add(new BrailleCharacter(13,'?',"1.34..78",	"1.34..78"	,"CR","CR"));		/*CR*/
			_list.Add(new BrailleCharacter(14,'?',"1.345.78",	"1.345.78"	,"SO","SO"));		/*SO*/
			_list.Add(new BrailleCharacter(15,'?',"1.3.5.78",	"1.3.5.78"	,"SI","SI"));		/*SI*/
			_list.Add(new BrailleCharacter(16,'?',"1234..78",	"1234..78"	,"DLE","DLE"));		/*DLE*/
			_list.Add(new BrailleCharacter(17,'?',"12345.78",	"12345.78"	,"DC1","DC1"));		/*DC1*/
			_list.Add(new BrailleCharacter(18,'?',"123.5.78",	"123.5.78"	,"DC2","DC2"));		/*DC2*/
			_list.Add(new BrailleCharacter(19,'?',".234..78",	".234..78"	,"DC3","DC3"));		/*DC3*/
			_list.Add(new BrailleCharacter(20,'?',".2345.78",	".2345.78"	,"DC4","DC4"));		/*DC4*/
			_list.Add(new BrailleCharacter(21,'?',"1.3..678",	"1.3..678"	,"NAK","NAK"));		/*NAK*/
			_list.Add(new BrailleCharacter(22,'?',"123..678",	"123..678"	,"SYN","SYN"));		/*SYN*/
			_list.Add(new BrailleCharacter(23,'?',".2.45678",	".2.45678"	,"ETB","ETB"));		/*ETB*/
			_list.Add(new BrailleCharacter(24,'?',"1.34.678",	"1.34.678"	,"CAN","CAN"));		/*CAN*/
			_list.Add(new BrailleCharacter(25,'?',"1.345678",	"1.345678"	,"EM ","EM "));		/*EM */
			_list.Add(new BrailleCharacter(26,'?',"1.3.5678",	"1.3.5678"	,"SUB","SUB"));		/*SUB*/
			// Row 27 is the first where the two columns differ. Each column still equals the row
			// 64 higher plus dot 8, taken from that row's own column: '[' first column "123.567."
			// gives "123.5678", and its second column ".2.4.67." gives ".2.4.678". The same holds
			// for rows 28 to 30.
			_list.Add(new BrailleCharacter(27,'?',"123.5678",	".2.4.678"	,"ESC","ESC"));		/*ESC*/
			_list.Add(new BrailleCharacter(28,'?',"..34..78",	"12..5678"	,"FS","FS"));		/*FS*/
			_list.Add(new BrailleCharacter(29,'?',".2345678",	"12.45678"	,"GS","GS"));		/*GS*/
			_list.Add(new BrailleCharacter(30,'?',".234.678",	"...45.78"	,"RS","RS"));		/*RS*/
			// Here the columns agree again. In the second column, row 31 adds dots 7 and 8 to '_'
			// ("...456.."), unlike rows 27 to 30, which add only dot 8 to their counterpart.
			_list.Add(new BrailleCharacter(31,'?',"...45678",	"...45678"	,"US","US"));		/*US*/
			// Row 32 is the blank cell: all eight positions are points in both columns.
			_list.Add(new BrailleCharacter(32,' ',"........",	"........"	,"Leerzeichen","space"));		/* */
			// From here on, punctuation usually has different strings in the two columns, so a
			// conversion must stay with one column. For example, '!' is "....5..." in the first
			// column and ".234.6.." in the second.
			_list.Add(new BrailleCharacter(33,'!',"....5...",	".234.6.."	,"Ausrufezeichen","exclamation mark"));		/*!*/
			_list.Add(new BrailleCharacter(34,'"',"...4....",	"....5..."	,"Anführungszeichen","quotation marks"));		/*"*/
			_list.Add(new BrailleCharacter(35,'#',"..3456..",	"..3456.."	,"Nummernzeichen","number sign"));		/*#*/
			_list.Add(new BrailleCharacter(36,'$',"...4.6..",	"12.4.6.."	,"Dollar","dollar sign"));		/*$*/
			_list.Add(new BrailleCharacter(37,'%',"123456..",	"1..4.6.."	,"Prozent","percent sign"));		/*%*/
			_list.Add(new BrailleCharacter(38,'&',"1234.6.." ,	"1234.6.."	,"Und","ampersand"));		/*&*/
			_list.Add(new BrailleCharacter(39,'\'',".....6..",	"..3....."	,"Apostroph","apostrophe"));		/*'*/
			_list.Add(new BrailleCharacter(40,'(',".23..6.." ,	"123.56.."	,"Runde Klammer auf","left parenthesis"));		/*(*/
			_list.Add(new BrailleCharacter(41,')',"..3.56.." ,	".23456.."	,"Runde Klammer zu","right parenthesis"));		/*)*/
			_list.Add(new BrailleCharacter(42,'*',"..3.5...",	"1....6.."	,"Stern","asterisk"));		/***/
			_list.Add(new BrailleCharacter(43,'+',".23.5...",	"..34.6.."	,"Plus","plus sign"));		/*+*/
			_list.Add(new BrailleCharacter(44,',',".2......",	".....6.." ,"Komma","comma"));		/*,*/
			_list.Add(new BrailleCharacter(45,'-',"..3..6.." ,	"..3..6.."	,"Bindestrich","hyphen minus"));		/*-*/
			_list.Add(new BrailleCharacter(46,'.',"..3....." ,	"...4.6.."	,"Punkt","point"));		/*.*/
			_list.Add(new BrailleCharacter(47,'/',".2..56.." ,	"..34...."	,"Schrägstrich","shlash"));		/*/*/
			_list.Add(new BrailleCharacter(48,'0',"..34.6.." ,	"..3.56.."	,"Null","zero"));		/*0*/
			// In the first column, digits 1 to 9 equal letters a to i plus dot 6, so 'a'
			// "1......." becomes '1' "1....6..". In the second column, digits 1 to 9 and 0 are
			// letters a to j moved down one row, with dot 1 becoming 2, 2 becoming 3, 4 becoming 5
			// and 5 becoming 6. Thus 'd' (dots 1, 4, 5) becomes '4' (dots 2, 5, 6), ".2..56..".
			_list.Add(new BrailleCharacter(49,'1',"1....6.." ,	".2......"	,"Eins","one"));		/*1*/
			_list.Add(new BrailleCharacter(50,'2',"12...6.." ,	".23....."	,"Zwei","two"));		/*2*/
			_list.Add(new BrailleCharacter(51,'3',"1..4.6.." ,	".2..5..."	,"Drei","three"));	/*3*/
			_list.Add(new BrailleCharacter(52,'4',"1..456.." ,	".2..56.."	,"Vier","four"));		/*4*/
			_list.Add(new BrailleCharacter(53,'5',"1...56.." ,	".2...6.."	,"Fünf","fife"));		/*5*/
			_list.Add(new BrailleCharacter(54,'6',"12.4.6.." ,	".23.5..."	,"Sechs","six"));		/*6*/
			_list.Add(new BrailleCharacter(55,'7',"12.456.." ,	".23.56.."	,"Sieben","seven"));		/*7*/
			_list.Add(new BrailleCharacter(56,'8',"12..56.." ,	".23..6.."	,"Acht","eight"));		/*8*/
			_list.Add(new BrailleCharacter(57,'9',".2.4.6.." ,	"..3.5..."	,"Neun","nine"));		/*9*/
			_list.Add(new BrailleCharacter(58,':',".2..5..." ,	"1...56.."	,"Doppelpunkt","colon"));		/*:*/
			_list.Add(new BrailleCharacter(59,';',".23....." ,	"....56.."	,"Strichpunkt","semicolon"));		/*;*/
			_list.Add(new BrailleCharacter(60,'<',"....56.." ,	"12...6.."	,"kleiner als","less than"));		/*<*/
			_list.Add(new BrailleCharacter(61,'=',".23.56.." ,	"123456.."	,"Gleichheitszeichen","equals"));		/*=*/
			_list.Add(new BrailleCharacter(62,'>',"...45..." ,	"..345..."	,"Größer","grater than"));		/*>*/
			// Row 63 passes the same '?' as rows 0 to 31, so a search by character alone would
			// find 33 rows; the number 63 identifies this one.
			_list.Add(new BrailleCharacter(63,'?',".2...6.." ,	"1..456.."	,"Fragezeichen","question mark"));		/*?*/
			// Rows 64 to 94 each equal the row 32 higher plus dot 7, in both columns. For example,
			// '@' "..345.7." is '`' "..345..." plus dot 7, and 'A' is 'a' plus dot 7.
			_list.Add(new BrailleCharacter(64,'@',"..345.7.",	"...4..7."	,"At","at"));		/*@*/
			// Upper-case rows 65 to 90 carry identical strings in both columns, so the column
			// choice makes no difference for them.
			_list.Add(new BrailleCharacter(65,'A',"1.....7.",	"1.....7."	,"A","A"));		/*A*/
			_list.Add(new BrailleCharacter(66,'B',"12....7.",	"12....7."	,"B","B"));		/*B*/
			_list.Add(new BrailleCharacter(67,'C',"1..4..7.",	"1..4..7."	,"C","C"));		/*C*/
			_list.Add(new BrailleCharacter(68,'D',"1..45.7.",	"1..45.7."	,"D","D"));		/*D*/
			_list.Add(new BrailleCharacter(69,'E',"1...5.7.",	"1...5.7."	,"E","E"));		/*E*/
			_list.Add(new BrailleCharacter(70,'F',"12.4..7.",	"12.4..7."	,"F","F"));		/*F*/
			_list.Add(new BrailleCharacter(71,'G',"12.45.7.",	"12.45.7."	,"G","G"));		/*G*/
			_list.Add(new BrailleCharacter(72,'H',"12..5.7.",	"12..5.7."	,"H","H"));		/*H*/
			_list.Add(new BrailleCharacter(73,'I',".2.4..7.",	".2.4..7."	,"I","I"));		/*I*/
			_list.Add(new BrailleCharacter(74,'J',".2.45.7.",	".2.45.7."	,"J","J"));		/*J*/
			_list.Add(new BrailleCharacter(75,'K',"1.3...7.",	"1.3...7."	,"K","K"));		/*K*/
			_list.Add(new BrailleCharacter(76,'L',"123...7.",	"123...7."	,"L","L"));		/*L*/
			_list.Add(new BrailleCharacter(77,'M',"1.34..7.",	"1.34..7."	,"M","M"));		/*M*/
			_list.Add(new BrailleCharacter(78,'N',"1.345.7.",	"1.345.7."	,"N","N"));		/*N*/
			_list.Add(new BrailleCharacter(79,'O',"1.3.5.7.",	"1.3.5.7."	,"O","O"));		/*O*/
			_list.Add(new BrailleCharacter(80,'P',"1234..7.",	"1234..7."	,"P","P"));		/*P*/
			_list.Add(new BrailleCharacter(81,'Q',"12345.7.",	"12345.7."	,"Q","Q"));		/*Q*/
			_list.Add(new BrailleCharacter(82,'R',"123.5.7.",	"123.5.7."	,"R","R"));		/*R*/
			_list.Add(new BrailleCharacter(83,'S',".234..7.",	".234..7."	,"S","S"));		/*S*/
			_list.Add(new BrailleCharacter(84,'T',".2345.7.",	".2345.7."	,"T","T"));		/*T*/
			_list.Add(new BrailleCharacter(85,'U',"1.3..67.",	"1.3..67."	,"U","U"));		/*U*/
			_list.Add(new BrailleCharacter(86,'V',"123..67.",	"123..67."	,"V","V"));		/*V*/
			_list.Add(new BrailleCharacter(87,'W',".2.4567.",	".2.4567."	,"W","W"));		/*W*/
			_list.Add(new BrailleCharacter(88,'X',"1.34.67.",	"1.34.67."	,"X","X"));		/*X*/
			_list.Add(new BrailleCharacter(89,'Y',"1.34567.",	"1.34567."	,"Y","Y"));		/*Y*/
			_list.Add(new BrailleCharacter(90,'Z',"1.3.567.",	"1.3.567."	,"Z","Z"));		/*Z*/
			_list.Add(new BrailleCharacter(91,'[',"123.567.",	".2.4.67."	,"Eckige Klammer auf","Left square bracket"));		/*[*/
			_list.Add(new BrailleCharacter(92,'\\',"..34..7.",	"12..567."	,"Backslash","Backslash"));		/*\*/
			_list.Add(new BrailleCharacter(93,']',".234567.",	"12.4567."	,"Eckige Klammer zu","Right square bracket"));		/*]*/
			_list.Add(new BrailleCharacter(94,'^',".234.67.",	"...45.7."	,"Dach","Circumflex accent"));	/*^*/
			_list.Add(new BrailleCharacter(95,'_',"...4567.",	"...456.."	,"Unterstrich","Low line"));		/*_*/
			_list.Add(new BrailleCharacter(96,'`',"..345...",	"...4...."	,"Graph","Grave accent"));		/*`*/
			// Lower-case rows 97 to 122 carry identical strings in both columns and set only dots
			// 1 to 6. They are the base cells from which rows 65 to 90 (adding dot 7) and rows 1
			// to 26 (adding dots 7 and 8) are derived.
			_list.Add(new BrailleCharacter(97,'a',"1.......",	"1......."	,"a","a"));		/*a*/
			_list.Add(new BrailleCharacter(98,'b',"12......",	"12......"	,"b","b"));		/*b*/
			_list.Add(new BrailleCharacter(99,'c',"1..4....",	"1..4...."	,"c","c"));		/*c*/
			_list.Add(new BrailleCharacter(100,'d',"1..45...",	"1..45..."	,"d","d"));		/*d*/
			_list.Add(new BrailleCharacter(101,'e',"1...5...",	"1...5..."	,"e","e"));		/*e*/
			_list.Add(new BrailleCharacter(102,'f',"12.4....",	"12.4...."	,"f","f"));		/*f*/
			_list.Add(new BrailleCharacter(103,'g',"12.45...",	"12.45..."	,"g","g"));		/*g*/
			_list.Add(new BrailleCharacter(104,'h',"12..5...",	"12..5..."	,"h","h"));		/*h*/
			_list.Add(new BrailleCharacter(105,'i',".2.4....",	".2.4...."	,"i","i"));		/*i*/
			_list.Add(new BrailleCharacter(106,'j',".2.45...",	".2.45..."	,"j","j"));		/*j*/
			_list.Add(new BrailleCharacter(107,'k',"1.3.....",	"1.3....."	,"k","k"));		/*k*/
			_list.Add(new BrailleCharacter(108,'l',"123.....",	"123....."	,"l","l"));		/*l*/
			_list.Add(new BrailleCharacter(109,'m',"1.34....",	"1.34...."	,"m","m"));		/*m*/
			_list.Add(new BrailleCharacter(110,'n',"1.345...",	"1.345..."	,"n","n"));		/*n*/
			_list.Add(new BrailleCharacter(111,'o',"1.3.5...",	"1.3.5..." ,"o","o"));			/*o*/
			_list.Add(new BrailleCharacter(112,'p',"1234....",	"1234...." ,"p","p"));			/*p*/
			_list.Add(new BrailleCharacter(113,'q',"12345...",	"12345..." ,"q","q"));			/*q*/
			_list.Add(new BrailleCharacter(114,'r',"123.5...",	"123.5..." ,"r","r"));			/*r*/
			_list.Add(new BrailleCharacter(115,'s',".234....",	".234...." ,"s","s"));			/*s*/
			_list.Add(new BrailleCharacter(116,'t',".2345...",	".2345..." ,"t","t"));			/*t*/
			_list.Add(new BrailleCharacter(117,'u',"1.3..6..",	"1.3..6.." ,"u","u"));			/*u*/
			_list.Add(new BrailleCharacter(118,'v',"123..6..",	"123..6.." ,"v","v"));			/*v*/
			_list.Add(new BrailleCharacter(119,'w',".2.456..",	".2.456.." ,"w","w"));			/*w*/
			_list.Add(new BrailleCharacter(120,'x',"1.34.6..",	"1.34.6.." ,"x","x"));			/*x*/
			_list.Add(new BrailleCharacter(121,'y',"1.3456..",	"1.3456.." ,"y","y"));			/*y*/
			_list.Add(new BrailleCharacter(122,'z',"1.3.56..",	"1.3.56.." ,"z","z"));			/*z*/
			_list.Add(new BrailleCharacter(123,'{',"123.56..",	".2.4.6.." ,"Geschweifte Klammer auf","left brace"));		/*{*/
			_list.Add(new BrailleCharacter(124,'|',"..34....",	"12..56.."	,"Senkrechter Strich","vertical bar"));		/*|*/
			_list.Add(new BrailleCharacter(125,'}',".23456..",	"12.456.." ,"Geschweifte Klammer zu","right brace"));		/*}*/
			_list.Add(new BrailleCharacter(126,'~',".234.6..",	"...45..."	,"Tilde","tilde"));		/*~*/
			// Row 127 passes a space as its character, as do rows 32, 129, 141, 143, 144, 157 and
			// 173, so a space matches several rows.
			_list.Add(new BrailleCharacter(127,' ',"..456.. ",	"...4567." ,"","Delete"));					/*DEL*/
			// For rows 128 to 159, the character literal follows the Windows-1252 layout rather
			// than its own code point. '€' has the Unicode value 8364, not 128, so casting the
			// character to int does not give the row number here, unlike rows 32 to 126.
			_list.Add(new BrailleCharacter(128,'€',"...45.7.",	".2...67." ,"€","€"));			/*Euro*/
			// Windows-1252 assigns no character to 129, 141, 143, 144 and 157, and these five rows
			// pass a space instead.
			_list.Add(new BrailleCharacter(129,' '," ......8",	"1.34.6.8" ,"",""));
			_list.Add(new BrailleCharacter(130,'‚',"..3..678",	".2..56.8" ,"",""));			/*‚*/
			_list.Add(new BrailleCharacter(131,'ƒ',"......78",	".2..5..8" ,"Buchstabe 192",""));			/*ƒ*/
			_list.Add(new BrailleCharacter(132,'„',"1234567.",	"..3.5.7." ,"",""));			/*„*/
			_list.Add(new BrailleCharacter(133,'…',"123456.8",	"1......8" ,"",""));			/*…*/
			_list.Add(new BrailleCharacter(134,'†',"12.4...8",	".234...8" ,"",""));			/*†*/
			_list.Add(new BrailleCharacter(135,'‡',"12.45..8",	".2345..8" ,"",""));			/*‡*/
			_list.Add(new BrailleCharacter(136,'ˆ',"..3...78",	"..3.56.8" ,"",""));			/*ˆ*/
			_list.Add(new BrailleCharacter(137,'‰',".2.4...8",	"1..45..8" ,"",""));			/*‰*/
			_list.Add(new BrailleCharacter(138,'Š',".....678",	".23.5..8" ,"",""));			/*Š*/
			_list.Add(new BrailleCharacter(139,'‹',".2....7.",	"....5.78" ,"",""));			/*‹*/
			_list.Add(new BrailleCharacter(140,'Œ',".23...7.",	"1...5..8" ,"",""));			/*Œ*/
			_list.Add(new BrailleCharacter(141,' ',"2..5.7. ",	".234.678" ,"",""));
			_list.Add(new BrailleCharacter(142,'Ž',"12..567.",	".....67." ,"",""));			/*Ž*/
			_list.Add(new BrailleCharacter(143,' ',"2.4.67. ",	"12.4.67." ,"",""));
			_list.Add(new BrailleCharacter(144,' ',"2.4.678 ",	".23.567." ,"",""));
			_list.Add(new BrailleCharacter(145,'‘',".23.567.",	".2...6.8" ,"",""));			/*‘*/
			_list.Add(new BrailleCharacter(146,'’',".23..67.",	".....6.8" ,"",""));			/*’*/
			_list.Add(new BrailleCharacter(147,'“',"1.3....8",	"..34..7." ,"",""));			/*“*/
			_list.Add(new BrailleCharacter(148,'”',"123....8",	"..3.5.78" ,"",""));			/*”*/
			_list.Add(new BrailleCharacter(149,'•',".2....78",	"...45..8" ,"Aufzählungszeichen",""));			/*•*/
			_list.Add(new BrailleCharacter(150,'–',".23...78",	"1..4.67." ,"Strich",""));			/*–*/
			_list.Add(new BrailleCharacter(151,'—',"1.3.56.8",	"...4...8" ,"Gedankenstrich",""));			/*—*/
			_list.Add(new BrailleCharacter(152,'˜',".2..5.78",	".234567." ,"",""));			/*˜*/
			_list.Add(new BrailleCharacter(153,'™',"12.45678",	"1.3.5..8" ,"Eingetragenes Warenzeichen",""));			/*™*/
			_list.Add(new BrailleCharacter(154,'š',".2...678",	"12...67." ,"",""));			/*š*/
			_list.Add(new BrailleCharacter(155,'›',"12345..8",	"....56.8" ,"",""));			/*›*/
			_list.Add(new BrailleCharacter(156,'œ',".....67.",	"..3..6.8" ,"",""));			/*œ*/
			_list.Add(new BrailleCharacter(157,' ',"2.4567. ",	"..34.67." ,"",""));
			_list.Add(new BrailleCharacter(158,'ž',".23.5678",	".23.5.7." ,"",""));			/*ž*/
			_list.Add(new BrailleCharacter(159,'Ÿ',"12345678",	"12.4.678" ,"",""));			/*Ÿ*/
			// The cast yields the no-break space U+00A0, so this row's character has the code
			// point 160 even though it looks blank, and it does not match ' '.
			_list.Add(new BrailleCharacter(160,(char)160,"......7.",	"......7." ,"",""));
			// Rows 160 to 255 follow ISO-8859-1, where the character's code point equals the row
			// number, so (int)'¡' is 161; row 173 alone passes a space instead. In this range,
			// some rows pass an empty string for one or both names.
			_list.Add(new BrailleCharacter(161,'¡',"..3..67.",	"..3..67."	,"","Inverted exclamation"	));			/*¡ü*/
			_list.Add(new BrailleCharacter(162,'¢',"....5..8",	"....5..8"	,"Cents","Cent sign"	));			/*¢ü*/
			_list.Add(new BrailleCharacter(163,'£',"...4.67.",	"...4.67."	,"Pfund","Pound sign"	));			/*£ü*/
			_list.Add(new BrailleCharacter(164,'¤',"...4.678",	"..3..678"	,"Währungszeichen","Currency sign"));			/*¤ü*/
			_list.Add(new BrailleCharacter(165,'¥',"...4.6.8",	"...4.6.8" ,"Yen","Yen sign"));			    /*¥ü*/
			_list.Add(new BrailleCharacter(166,'¦',"1...5..8",	".2...678" ,"","Broken Bar"));			    /*¦ü*/
			_list.Add(new BrailleCharacter(167,'§',"..3.5.7.",	"12345678" ,"Paragraphenzeichen","Section sign"));		/*§ü*/
			_list.Add(new BrailleCharacter(168,'¨',"...4...8",	".2....78" ,"","Diaeresis"));			    /*¨ü*/
			_list.Add(new BrailleCharacter(169,'©',"1234.6.8",	"1..4567." ,"Copyright","Copyright sign"));		/*©ü*/
			_list.Add(new BrailleCharacter(170,'ª',"12..5..8",	"12..5..8" ,"","Feminine Ordinal Indicator"));			    /*ªü*/
			_list.Add(new BrailleCharacter(171,'«',"....5678",	"123.5678" ,"","Left double quotation mark"));			    /*«ü*/
			_list.Add(new BrailleCharacter(172,'¬',".2..5678",	".2..5678" ,"","Not sign"));			    /*¬ü*/
			// Because this row passes a space, looking up the ISO-8859-1 character 173 by
			// character finds no match.
			_list.Add(new BrailleCharacter(173,' ',".3..6.8 ",	".234.67." ,"",""));
			_list.Add(new BrailleCharacter(174,'®',"123.5..8",	"...4.678" ,"Registriertes Warenzeichen","Registered sign"));		/*®ü*/
			_list.Add(new BrailleCharacter(175,'¯',"...45..8",	"12.45..8" ,"","Macron"));			    /*¯ü*/
			_list.Add(new BrailleCharacter(176,'°',"...456.8",	"...456.8" ,"","Degree Sign"));			    /*°ü*/
			_list.Add(new BrailleCharacter(177,'±',".23.5.78",	".23.5.78" ,"","Plus minus sign"));			    /*±ü*/
			_list.Add(new BrailleCharacter(178,'²',"12.....8",	"12.....8" ,"Hoch 2","Super script two"));			    /*²ü*/
			_list.Add(new BrailleCharacter(179,'³',"1..4...8",	".23...7." ,"Hoch 3","Super script three"));		/*³ü*/
			_list.Add(new BrailleCharacter(180,'´',"....56.8",	"1.3.56.8" ,"","Acute accent"));			    /*´ü*/
			_list.Add(new BrailleCharacter(181,'µ',"1.34...8",	"1.34...8" ,"My","Micro sign"));			    /*µü*/
			_list.Add(new BrailleCharacter(182,'¶',"1..45..8",	"12345678" ,"Paragraph","Pilcrow sign"));		/*¶ü*/
			_list.Add(new BrailleCharacter(183,'·',"..3...7.",	"..3...7." ,"Punkt in der Mitte","Middle dot"));			/*·ü*/
			_list.Add(new BrailleCharacter(184,'¸',".....6.8",	"1..4...8" ,"Cedilla","Cedilla"));			    /*¸ü*/
			_list.Add(new BrailleCharacter(185,'¹',"1......8",	"123.567." ,"Hoch 1","Super script one"));		/*¹ü*/
			_list.Add(new BrailleCharacter(186,'º',".2.45..8",	".2.45..8" ,"","Masculine ordinal indicator"));			    /*ºü*/
			_list.Add(new BrailleCharacter(187,'»',"...45.78",	".2345678" ,"","Right double quotation mark"));			    /*»ü*/
			_list.Add(new BrailleCharacter(188,'¼',"1.3..6.8",	"1.3..6.8" ,"einviertel","One quarter"));			    /*¼ü*/
			_list.Add(new BrailleCharacter(189,'½',"123..6.8",	"123..6.8" ,"einhalb","One half"));			    /*½ü*/
			_list.Add(new BrailleCharacter(190,'¾',"1.34.6.8",	"..34.678" ,"dreiviertel","Three quarters"));			    /*¾ü*/
			_list.Add(new BrailleCharacter(191,'¿',"..3....8",	"..3....8" ,"","inverted question mark"));			    /*¿ü*/
			_list.Add(new BrailleCharacter(192,'À',".23..678",	"..3...78" ,"","A with grave"));			    /*Àü*/
			_list.Add(new BrailleCharacter(193,'Á',".2.....8",	".2....7." ,"","A with acute "));			    /*Áü*/
			_list.Add(new BrailleCharacter(194,'Â',"1....67.",	"1.3....8" ,"","A with circumflex"));			    /*Âü*/
			_list.Add(new BrailleCharacter(195,'Ã',"..34.67.",	".23..67." ,"","A with tilde"));			    /*Ãü*/
			_list.Add(new BrailleCharacter(196,'Ä',"....567.",	"....567." ,"","A with diaeresis"));			    /*Äü*/
			_list.Add(new BrailleCharacter(197,'Å',"..34567.",	"..34567." ,"","A with ring above"));			    /*Åü*/
			_list.Add(new BrailleCharacter(198,'Æ',"...4..7.",	"..345.7." ,"AE","AE"));			    /*Æü*/
			_list.Add(new BrailleCharacter(199,'Ç',"1234.67.",	"1234.67." ,"","C with cedilla"));			    /*Çü*/
			_list.Add(new BrailleCharacter(200,'È',"..3.5.78",	".23...78" ,"","E with grave"));			    /*Èü*/
			_list.Add(new BrailleCharacter(201,'É',".23....8",	".23....8" ,"","E with acute"));			    /*Éü*/
			_list.Add(new BrailleCharacter(202,'Ê',"12...67.",	".......8" ,"","E with circumflex"));			    /*Êü*/
			_list.Add(new BrailleCharacter(203,'Ë',".23.5..8",	"12345..8" ,"","E with diaresis"));			    /*Ëü*/
			_list.Add(new BrailleCharacter(204,'Ì',"....5.7.",	"12.4...8" ,"","I with grave"));			    /*Ìü*/
			_list.Add(new BrailleCharacter(205,'Í',".2..5..8",	".2..5.78" ,"","I with acute"));			    /*Íü*/
			_list.Add(new BrailleCharacter(206,'Î',"1..4.67.",	"....5678" ,"","I with circumflex"));			    /*Îü*/
			_list.Add(new BrailleCharacter(207,'Ï',".23.56.8",	"1....67." ,"","I with diaresis"));			    /*Ïü*/
			_list.Add(new BrailleCharacter(208,'Ð',"..3.567.",	"....5.7." ,"","ETH"));			    /*Ðü*/
			_list.Add(new BrailleCharacter(209,'Ñ',".2..567.",	".2..567." ,"N Tilde","N with tilde"));			    /*Ñü*/
			_list.Add(new BrailleCharacter(210,'Ò',"....5.78",	".2.....8" ,"","O with grave"));			    /*Òü*/
			_list.Add(new BrailleCharacter(211,'Ó',".2..56.8",	"123....8" ,"","O with acute"));			    /*Óü*/
			_list.Add(new BrailleCharacter(212,'Ô',"1..4567.",	".2.4...8" ,"","O with circumflex"));			    /*Ôü*/
			_list.Add(new BrailleCharacter(213,'Õ',".2...67.",	"1234.6.8" ,"","O with tilde"));			    /*Õü*/
			_list.Add(new BrailleCharacter(214,'Ö',"..3.5..8",	"..3.5..8" ,"","O with diaeresis"));			    /*Öü*/
			_list.Add(new BrailleCharacter(215,'×',".234...8",	"123.5..8" ,"Mal","Multiplication sign"));			/*×ü*/
			_list.Add(new BrailleCharacter(216,'Ø',".2.4.67.",	"..3.567." ,"","O with stroke"));			    /*Øü*/
			_list.Add(new BrailleCharacter(217,'Ù',"..3.5678",	".....678" ,"","U with grave"));			    /*Ùü*/
			_list.Add(new BrailleCharacter(218,'Ú',".2...6.8",	".2..5.7." ,"","U with acute"));			    /*Úü*/
			_list.Add(new BrailleCharacter(219,'Û',"1...567.",	"12345678" ,"","U with circumflex"));			    /*Ûü*/
			_list.Add(new BrailleCharacter(220,'Ü',".23..6.8",	".23..6.8" ,"","U with diaeresis"));			    /*Üü*/
			_list.Add(new BrailleCharacter(221,'Ý',"..3.56.8",	".23..678" ,"","Y with acute"));			    /*Ýü*/
			_list.Add(new BrailleCharacter(222,'Þ',".23.5.7.",	"..3.5678" ,"","Thorn"));			    /*Þü*/
			// Some rows in this range, such as 223 'ß' "..3456.8", carry the same string in both
			// columns. Others differ, such as 227 'ã' with "..34.678" against "1234...8", so a
			// mapping built from one column cannot stand in for the other.
			_list.Add(new BrailleCharacter(223,'ß',"..3456.8",	"..3456.8" ,"Scharfes S","Sharp S"));			    /*ßü*/
			_list.Add(new BrailleCharacter(224,'à',"123.56.8",	"123.56.8" ,"","a with grave"));			    /*àü*/
			_list.Add(new BrailleCharacter(225,'á',"1....6.8",	"1....6.8" ,"","a with acute"));			    /*áü*/
			_list.Add(new BrailleCharacter(226,'â',"1....678",	"1....678" ,"","a with circumflex"));			    /*âü*/
			_list.Add(new BrailleCharacter(227,'ã',"..34.678",	"1234...8" ,"","a with tilde"));			    /*ãü*/
			_list.Add(new BrailleCharacter(228,'ä',"..345..8",	"..345..8" ,"","a with diaeresis"));			    /*äü*/
			_list.Add(new BrailleCharacter(229,'å',"..345678",	"..345678" ,"","a with RingAbove"));			    /*åü*/
			_list.Add(new BrailleCharacter(230,'æ',"...4..78",	"..345.78" ,"","ae"));			    /*æü*/
			_list.Add(new BrailleCharacter(231,'ç',"1234.678",	"1234.678" ,"","c with cedilla"));			    /*çü*/
			_list.Add(new BrailleCharacter(232,'è',".234.6.8",	".234.6.8" ,"","e with grave"));			    /*èü*/
			_list.Add(new BrailleCharacter(233,'é',"12...6.8",	"12...6.8" ,"","e with acute"));			    /*éü*/
			_list.Add(new BrailleCharacter(234,'ê',"12...678",	"12...678" ,"","e with circumflex"));			    /*êü*/
			_list.Add(new BrailleCharacter(235,'ë',"12.4.6.8",	"12.4.6.8" ,"","e with diaeresis"));			    /*ëü*/
			_list.Add(new BrailleCharacter(236,'ì',"..34...8",	"..34...8" ,"","i with grave"));			    /*ìü*/
			_list.Add(new BrailleCharacter(237,'í',"1..4.6.8",	"1..4.6.8" ,"","i with acute"));			    /*íü*/
			_list.Add(new BrailleCharacter(238,'î',"1..4.678",	"1..4.678" ,"","i with circumflex"));			    /*îü*/
			_list.Add(new BrailleCharacter(239,'ï',"12.456.8",	"12.456.8" ,"","i with diaeresis"));			    /*ïü*/
			_list.Add(new BrailleCharacter(240,'ð',".2345..8",	".23.56.8" ,"","eth"));			    /*ðü*/
			_list.Add(new BrailleCharacter(241,'ñ',"1.345..8",	"1.345..8" ,"n Tilde","n with tilde"));			    /*ñü*/
			_list.Add(new BrailleCharacter(242,'ò',"..34.6.8",	"..34.6.8" ,"","o with grave"));			    /*òü*/
			_list.Add(new BrailleCharacter(243,'ó',"1..456.8",	"1..456.8" ,"","o with acute"));			    /*óü*/
			_list.Add(new BrailleCharacter(244,'ô',"1..45678",	"1..45678" ,"","o with circumflex"));			    /*ôü*/
			_list.Add(new BrailleCharacter(245,'õ',"1.3.5..8",	"1...567." ,"","o with tilde"));			    /*õü*/
			_list.Add(new BrailleCharacter(246,'ö',".2.4.6.8",	".2.4.6.8" ,"","o with diaeresis"));			    /*öü*/
			_list.Add(new BrailleCharacter(247,'÷',"12..5678",	"..34..78" ,"Division","Division sign"));			/*÷ü*/
			_list.Add(new BrailleCharacter(248,'ø',".2.4.678",	"......78" ,"","o with stroke"));			    /*øü*/
			_list.Add(new BrailleCharacter(249,'ù',".23456.8",	".23456.8" ,"","u with grave"));			    /*ùü*/
			_list.Add(new BrailleCharacter(250,'ú',"1...56.8",	"1...56.8" ,"","u with acute"));			    /*úü*/
			_list.Add(new BrailleCharacter(251,'û',"1...5678",	"1...5678" ,"","u with circumflex"));			    /*ûü*/
			_list.Add(new BrailleCharacter(252,'ü',"12..56.8",	"12..56.8" ,"","u with diaeresis"));			    /*üü*/
			_list.Add(new BrailleCharacter(253,'ý',".2.456.8",	".23.5678" ,"","y with acute"));			    /*ýü*/
			_list.Add(new BrailleCharacter(254,'þ',"1234...8",	"1234567." ,"","thorn"	));			    /*þü*/
			// This is the last row. Index 255 is the highest valid value for the indexer, and any
			// read past it throws.
			_list.Add(new BrailleCharacter(255,'ÿ',"1.3456.8",	"123456.8" ,"","y with diaeresis"	));		/*ÿü*/
		}

		#endregion
	}
	#endregion
}
