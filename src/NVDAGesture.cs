/*
 * Builds a fixed table of four-byte messages, one per public static field, that stand for typed
 * characters, routing to a cell, and commands. The static constructor fills every field. Character
 * entries use the (char, string) constructor, which packs a string of dot digits into byte 2
 * through StringToByte. Routing and command entries use the four-byte constructor. A reflection
 * pass at the end then writes each field's own name into the instance it holds. Callers read
 * finished instances through ByteArray, the per-byte properties, Name, Character, KeyString and
 * ToString, and only the instances reached by that reflection pass ever get a Name.
 */
using System;
using System.Reflection;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// The gestures must be sent as array of 4 bytes.
    /// </summary>
    public class NVDAGesture
    {
        /// <summary>
        /// These fields are public static but not readonly, so code elsewhere can replace an
        /// instance after the static constructor has run. A replacement built with a public
        /// constructor has a null Name, because only the constructor's reflection loop writes
        /// names.
        /// </summary>
        public static NVDAGesture NULL;
        public static NVDAGesture ExclamationMark;
        public static NVDAGesture QuationMark;
        public static NVDAGesture NumberSign;
        public static NVDAGesture DollarSign;
        public static NVDAGesture PercentSign;
        public static NVDAGesture Ampersand;
        public static NVDAGesture Apostrophe;
        public static NVDAGesture LeftParenthesis;
        public static NVDAGesture RightParenthesis;
        public static NVDAGesture Asterisk;
        public static NVDAGesture PlusSign;
        public static NVDAGesture Comma;
        public static NVDAGesture HyphenMinus;
        public static NVDAGesture Point;
        public static NVDAGesture Slash;

        public static NVDAGesture D0;
        public static NVDAGesture D1;
        public static NVDAGesture D2;
        public static NVDAGesture D3;
        public static NVDAGesture D4;
        public static NVDAGesture D5;
        public static NVDAGesture D6;
        public static NVDAGesture D7;
        public static NVDAGesture D8;
        public static NVDAGesture D9;

        public static NVDAGesture Colon;
        public static NVDAGesture Semicolon;
        public static NVDAGesture LessThanSign;
        public static NVDAGesture EqualsSign;
        public static NVDAGesture GreaterThanSign;

        public static NVDAGesture QuestionMark;
        public static NVDAGesture AT;

        public static NVDAGesture A;
        public static NVDAGesture B;
        public static NVDAGesture C;
        public static NVDAGesture D;
        public static NVDAGesture E;
        public static NVDAGesture F;
        public static NVDAGesture G;
        public static NVDAGesture H;
        public static NVDAGesture I;
        public static NVDAGesture J;
        public static NVDAGesture K;
        public static NVDAGesture L;
        public static NVDAGesture M;
        public static NVDAGesture N;
        public static NVDAGesture O;
        public static NVDAGesture P;
        public static NVDAGesture Q;
        public static NVDAGesture R;
        public static NVDAGesture S;
        public static NVDAGesture T;
        public static NVDAGesture U;
        public static NVDAGesture V;
        public static NVDAGesture W;
        public static NVDAGesture X;
        public static NVDAGesture Y;
        public static NVDAGesture Z;

        public static NVDAGesture LeftSquareBracket;
        public static NVDAGesture Backslash;
        public static NVDAGesture RightSquareBracket;
        public static NVDAGesture CircumflexAccent;
        public static NVDAGesture LowLine;
        public static NVDAGesture GraveAccent;

        public static NVDAGesture a;
        public static NVDAGesture b;
        public static NVDAGesture c;
        public static NVDAGesture d;
        public static NVDAGesture e;
        public static NVDAGesture f;
        public static NVDAGesture g;
        public static NVDAGesture h;
        public static NVDAGesture i;
        public static NVDAGesture j;
        public static NVDAGesture k;
        public static NVDAGesture l;
        public static NVDAGesture m;
        public static NVDAGesture n;
        public static NVDAGesture o;
        public static NVDAGesture p;
        public static NVDAGesture q;
        public static NVDAGesture r;
        public static NVDAGesture s;
        public static NVDAGesture t;
        public static NVDAGesture u;
        public static NVDAGesture v;
        public static NVDAGesture w;
        public static NVDAGesture x;
        public static NVDAGesture y;
        public static NVDAGesture z;

        public static NVDAGesture LeftCurlyBracket;
        public static NVDAGesture VerticalLine;
        public static NVDAGesture RightCurlyBracket;
        public static NVDAGesture Tilde;


        public static NVDAGesture InvertedExclamationMark;
        public static NVDAGesture CentSign;
        public static NVDAGesture PoundSign;
        public static NVDAGesture CurrencySign;
        public static NVDAGesture YenSign;
        public static NVDAGesture BrokenBar;
        public static NVDAGesture SectionSign;
        public static NVDAGesture Diaeresis;
        public static NVDAGesture CopyrightSign;
        public static NVDAGesture FeminineOrdinalIndicator;
        public static NVDAGesture LeftDoubleQuotationMark;
        public static NVDAGesture NotSign;

        public static NVDAGesture RegisteredSign;

        public static NVDAGesture Macron;
        public static NVDAGesture DegreeSign;
        public static NVDAGesture PlusMinusSign;
        public static NVDAGesture SuperScriptTwo;
        public static NVDAGesture SuperScriptThree;
        public static NVDAGesture AcuteAccent;
        public static NVDAGesture MicroSign;
        public static NVDAGesture PilcrowSign;
        public static NVDAGesture MiddleDot;
        public static NVDAGesture Cedilla;
        public static NVDAGesture SuperscriptOne;
        public static NVDAGesture MasculineOrdinalIndicator;
        public static NVDAGesture RightDoubleQuotationMark;
        public static NVDAGesture OneQuarter;
        public static NVDAGesture OneHalf;
        public static NVDAGesture ThreeQuarters;
        public static NVDAGesture InvertedQuestionMark;
        public static NVDAGesture AWithGrave;
        public static NVDAGesture AWithAcute;
        public static NVDAGesture AWithCircumflex;
        public static NVDAGesture AWithTilde;
        public static NVDAGesture AWithDiaeresis;
        public static NVDAGesture AWithRingAbove;
        public static NVDAGesture AE;
        public static NVDAGesture CWithCedilla;
        public static NVDAGesture EWithGrave;
        public static NVDAGesture EWithAcute;
        public static NVDAGesture EWithCircumflex;
        public static NVDAGesture EWithDiaresis;
        public static NVDAGesture IWithGrave;
        public static NVDAGesture IWithAcute;
        public static NVDAGesture IWithCircumflex;
        public static NVDAGesture IWithDiaresis;
        public static NVDAGesture ETH;
        public static NVDAGesture NWithTilde;
        public static NVDAGesture OWithGrave;
        public static NVDAGesture OWithAcute;
        public static NVDAGesture OWithCircumflex;
        public static NVDAGesture OWithTilde;
        public static NVDAGesture OWithDiaeresis;
        public static NVDAGesture MultiplicationSign;
        public static NVDAGesture OWithStroke;
        public static NVDAGesture UWithGrave;
        public static NVDAGesture UWithAcute;
        public static NVDAGesture UWithCircumflex;
        public static NVDAGesture UWithDiaeresis;
        public static NVDAGesture YWithAcute;
        public static NVDAGesture Thorn;
        public static NVDAGesture SharpS;
        public static NVDAGesture aWithGrave;
        public static NVDAGesture aWithAcute;
        public static NVDAGesture aWithCircumflex;
        public static NVDAGesture aWithTilde;
        public static NVDAGesture aWithDiaeresis;
        public static NVDAGesture aWithRingAbove;
        public static NVDAGesture ae;
        public static NVDAGesture cWithCedilla;
        public static NVDAGesture eWithGrave;
        public static NVDAGesture eWithAcute;
        public static NVDAGesture eWithCircumflex;
        public static NVDAGesture eWithDiaeresis;
        public static NVDAGesture iWithGrave;
        public static NVDAGesture iWithAcute;
        public static NVDAGesture iWithCircumflex;
        public static NVDAGesture iWithDiaeresis;
        public static NVDAGesture eth;
        public static NVDAGesture nWithTilde;
        public static NVDAGesture oWithGrave;
        public static NVDAGesture oWithAcute;
        public static NVDAGesture oWithCircumflex;
        public static NVDAGesture oWithTilde;
        public static NVDAGesture oWithDiaeresis;
        public static NVDAGesture DivisionSign;
        public static NVDAGesture oWithStroke;
        public static NVDAGesture uWithGrave;
        public static NVDAGesture uWithAcute;
        public static NVDAGesture uWithCircumflex;
        public static NVDAGesture uWithDiaeresis;
        public static NVDAGesture yWithAcute;
        public static NVDAGesture thorn;
        public static NVDAGesture yWithDiaeresis;










        /// <summary>
        /// The numeric suffix is one more than the RoutingIndex byte the static constructor gives
        /// each field, so BrailleRouteTo_01 carries index 0 and BrailleRouteTo_40 carries index 39.
        /// </summary>
        public static NVDAGesture BrailleRouteTo_01;
        public static NVDAGesture BrailleRouteTo_02;
        public static NVDAGesture BrailleRouteTo_03;
        public static NVDAGesture BrailleRouteTo_04;
        public static NVDAGesture BrailleRouteTo_05;
        public static NVDAGesture BrailleRouteTo_06;
        public static NVDAGesture BrailleRouteTo_07;
        public static NVDAGesture BrailleRouteTo_08;
        public static NVDAGesture BrailleRouteTo_09;
        public static NVDAGesture BrailleRouteTo_10;
        public static NVDAGesture BrailleRouteTo_11;
        public static NVDAGesture BrailleRouteTo_12;
        public static NVDAGesture BrailleRouteTo_13;
        public static NVDAGesture BrailleRouteTo_14;
        public static NVDAGesture BrailleRouteTo_15;
        public static NVDAGesture BrailleRouteTo_16;
        public static NVDAGesture BrailleRouteTo_17;
        public static NVDAGesture BrailleRouteTo_18;
        public static NVDAGesture BrailleRouteTo_19;
        public static NVDAGesture BrailleRouteTo_20;
        public static NVDAGesture BrailleRouteTo_21;
        public static NVDAGesture BrailleRouteTo_22;
        public static NVDAGesture BrailleRouteTo_23;
        public static NVDAGesture BrailleRouteTo_24;
        public static NVDAGesture BrailleRouteTo_25;
        public static NVDAGesture BrailleRouteTo_26;
        public static NVDAGesture BrailleRouteTo_27;
        public static NVDAGesture BrailleRouteTo_28;
        public static NVDAGesture BrailleRouteTo_29;
        public static NVDAGesture BrailleRouteTo_30;
        public static NVDAGesture BrailleRouteTo_31;
        public static NVDAGesture BrailleRouteTo_32;
        public static NVDAGesture BrailleRouteTo_33;
        public static NVDAGesture BrailleRouteTo_34;
        public static NVDAGesture BrailleRouteTo_35;
        public static NVDAGesture BrailleRouteTo_36;
        public static NVDAGesture BrailleRouteTo_37;
        public static NVDAGesture BrailleRouteTo_38;
        public static NVDAGesture BrailleRouteTo_39;
        public static NVDAGesture BrailleRouteTo_40;

        /// <summary>
        /// From here on, each gesture is told apart only by its Id byte. The static constructor
        /// gives every one of them 255 in the other three bytes.
        /// </summary>
        public static NVDAGesture braille_scrollBack;
        public static NVDAGesture braille_scrollForward;
        public static NVDAGesture braille_previousLine;
        public static NVDAGesture braille_nextLine;
        public static NVDAGesture braille_toggleTether;

        public static NVDAGesture review_previousWord;
        public static NVDAGesture review_previousLine;
        public static NVDAGesture review_nextWord;
        public static NVDAGesture review_top;
        public static NVDAGesture review_currentWord;

        public static NVDAGesture LeftArrow;
        public static NVDAGesture UpArrow;
        public static NVDAGesture RightArrow;
        public static NVDAGesture DownArrow;
        public static NVDAGesture Home;
        public static NVDAGesture End;
        public static NVDAGesture ControlHome;
        public static NVDAGesture ControlEnd;
        public static NVDAGesture ControlLeftArrow;
        public static NVDAGesture ControlRightArrow;
        public static NVDAGesture ControlEscape;
        public static NVDAGesture ControlA;
        public static NVDAGesture ControlC;
        public static NVDAGesture ControlV;
        public static NVDAGesture Windows;
        public static NVDAGesture WindowsD;
        public static NVDAGesture WindowsQ;
        public static NVDAGesture Tab;
        public static NVDAGesture ShiftTab;
        public static NVDAGesture AltTab;
        public static NVDAGesture Escape;
        public static NVDAGesture Enter;
        public static NVDAGesture Backspace;
        public static NVDAGesture Delete;

        public static NVDAGesture ActivateGeneralSettingsDialog;
        public static NVDAGesture ActivateSynthesizerDialog;
        public static NVDAGesture ActivateVoiceDialog;
        public static NVDAGesture ActivateKeyboardSettingsDialog;
        public static NVDAGesture ActivateObjectPresentationDialog;
        public static NVDAGesture ActivateBrowseModeDialog;
        public static NVDAGesture ActivateDocumentFormattingDialog;
        public static NVDAGesture SayBatteryStatus;
        public static NVDAGesture ShowGui;
        public static NVDAGesture Title;
        /// <summary>
        /// Inside this class the simple name DateTime resolves to this field and not to
        /// System.DateTime, so code added here that needs the system type must write
        /// System.DateTime in full.
        /// </summary>
        public static NVDAGesture DateTime;
        public static NVDAGesture SayAll;
        public static NVDAGesture ReportCurrentLine;
        public static NVDAGesture Quit;
        public static NVDAGesture ToggleCurrentAppSleepMode;

        public static NVDAGesture LeftMouseClick;
        public static NVDAGesture RightMouseClick;
        public static NVDAGesture ToggleLeftMouseButton;
        public static NVDAGesture ToggleRightMouseButton;
        public static NVDAGesture MoveMouseToNavigatorObject;
        public static NVDAGesture MoveNavigatorObjectToMouse;
        /// <summary>
        /// Holds the four bytes that ByteArray hands out and that Id, RoutingIndex, Dots and Space
        /// read. Both constructors allocate it with length 4, so indexes 0 to 3 are valid for
        /// instances they build.
        /// </summary>
        protected byte[] _ba;
        /// <summary>
        /// In this class, written only by the reflection loop at the end of the static constructor.
        /// Instances created through a public constructor anywhere else keep null.
        /// </summary>
        protected string _name;
        /// <summary>
        /// This and _keyString are set only by the character constructor. Gestures made with the
        /// four-byte constructor keep '\0' here and null in _keyString.
        /// </summary>
        protected char _character;
        protected string _keyString;

        /// <summary>
        /// The runtime runs this once, before any static member is used or any instance is created,
        /// and it assigns the fields in the order below. An ArgumentException from StringToByte on
        /// a bad dot string would surface to callers as a TypeInitializationException and leave the
        /// type unusable.
        /// </summary>
        static NVDAGesture()
        {
            // NULL takes char 0 and an empty dot string. Nothing in this class treats it
            // specially: it is built and named like the other character gestures.
            NULL = new NVDAGesture((char)0, "");

            #region punctuation
            // Each character gesture keeps its dot string as written and packs it into byte 2; the
            // other three bytes are 255. For example "236" sets bits 2, 4 and 32, so
            // LeftParenthesis serializes as (255,255,38,255).
            ExclamationMark = new NVDAGesture('!', "5");
            QuationMark = new NVDAGesture('\"', "4");
            NumberSign = new NVDAGesture('#', "3456");
            DollarSign = new NVDAGesture('$', "46");
            PercentSign = new NVDAGesture('%', "123456");
            Ampersand = new NVDAGesture('&', "12346");
            Apostrophe = new NVDAGesture('\'', "6");
            LeftParenthesis = new NVDAGesture('(', "236");
            RightParenthesis = new NVDAGesture(')', "356");
            Asterisk = new NVDAGesture('*', "35");
            PlusSign = new NVDAGesture('+', "235");
            Comma = new NVDAGesture(',', "2");
            HyphenMinus = new NVDAGesture('-', "36");
            Point = new NVDAGesture('.', "3");
            Slash = new NVDAGesture('/', "256");

            // These gestures pass their own digit as their character, and each has its own dot
            // pattern.
            D0 = new NVDAGesture('0', "346");
            // D1 to D9 use the dot strings of a to i with dot 6 added. For example b is "12" and
            // D2 is "126", so D2's Dots byte is 3 + 32 = 35.
            D1 = new NVDAGesture('1', "16");
            D2 = new NVDAGesture('2', "126");
            D3 = new NVDAGesture('3', "146");
            D4 = new NVDAGesture('4', "1456");
            D5 = new NVDAGesture('5', "156");
            D6 = new NVDAGesture('6', "1246");
            D7 = new NVDAGesture('7', "12456");
            D8 = new NVDAGesture('8', "1256");
            D9 = new NVDAGesture('9', "246");

            Colon = new NVDAGesture(':', "25");
            Semicolon = new NVDAGesture(';', "23");
            LessThanSign = new NVDAGesture('<', "56");
            EqualsSign = new NVDAGesture('=', "2356");
            GreaterThanSign = new NVDAGesture('>', "45");
            
            QuestionMark = new NVDAGesture('?', "26");
            // This is the only entry in the punctuation region that uses dot 7: "3457" packs to 4
            // + 8 + 16 + 64 = 92.
            AT = new NVDAGesture('@', "3457");

            #endregion
            #region uppercases

            // Each uppercase letter's dot string is its lowercase letter's string with dot 7
            // added, so its Dots byte is the lowercase byte plus 64. For example a is "1", giving
            // 1, and A is "17", giving 65.
            A = new NVDAGesture('A', "17");
            B = new NVDAGesture('B', "127");
            C = new NVDAGesture('C', "147");
            D = new NVDAGesture('D', "1457");
            E = new NVDAGesture('E', "157");
            F = new NVDAGesture('F', "1247");
            G = new NVDAGesture('G', "12457");
            H = new NVDAGesture('H', "1257");
            I = new NVDAGesture('I', "247");
            J = new NVDAGesture('J', "2457");
            K = new NVDAGesture('K', "137");
            L = new NVDAGesture('L', "1237");
            M = new NVDAGesture('M', "1347");
            N = new NVDAGesture('N', "13457");
            O = new NVDAGesture('O', "1357");
            P = new NVDAGesture('P', "12347");
            Q = new NVDAGesture('Q', "123457");
            R = new NVDAGesture('R', "12357");
            S = new NVDAGesture('S', "2347");
            T = new NVDAGesture('T', "23457");
            U = new NVDAGesture('U', "1367");
            V = new NVDAGesture('V', "12367");
            W = new NVDAGesture('W', "24567");
            X = new NVDAGesture('X', "13467");
            Y = new NVDAGesture('Y', "134567");
            Z = new NVDAGesture('Z', "13567");

            // The bracket, backslash, circumflex and low-line entries also include dot 7. For
            // example "123567" packs to 1 + 2 + 4 + 16 + 32 + 64 = 119.
            LeftSquareBracket = new NVDAGesture('[', "123567");
            Backslash = new NVDAGesture('\\', "347");
            RightSquareBracket = new NVDAGesture(']', "234567");
            CircumflexAccent = new NVDAGesture('^', "23467");
            LowLine = new NVDAGesture('_', "4567");
            // GraveAccent is the only entry in the uppercase region without dot 7: "345" packs to
            // 4 + 8 + 16 = 28.
            GraveAccent = new NVDAGesture('`', "345");
 
            #endregion
            #region lowercases

            // Every entry in this region uses only dots 1 to 6, so each Dots byte here is below
            // 64. For example g is "1245", which gives 1 + 2 + 8 + 16 = 27.
            a = new NVDAGesture('a', "1");
            b = new NVDAGesture('b', "12");
            c = new NVDAGesture('c', "14");
            d = new NVDAGesture('d', "145");
            e = new NVDAGesture('e', "15");
            f = new NVDAGesture('f', "124");
            g = new NVDAGesture('g', "1245");
            h = new NVDAGesture('h', "125");
            i = new NVDAGesture('i', "24");
            j = new NVDAGesture('j', "245");
            k = new NVDAGesture('k', "13");
            l = new NVDAGesture('l', "123");
            m = new NVDAGesture('m', "134");
            n = new NVDAGesture('n', "1345");
            o = new NVDAGesture('o', "135");
            p = new NVDAGesture('p', "1234");
            q = new NVDAGesture('q', "12345");
            r = new NVDAGesture('r', "1235");
            s = new NVDAGesture('s', "234");
            t = new NVDAGesture('t', "2345");
            u = new NVDAGesture('u', "136");
            v = new NVDAGesture('v', "1236");
            w = new NVDAGesture('w', "2456");
            x = new NVDAGesture('x', "1346");
            y = new NVDAGesture('y', "13456");
            z = new NVDAGesture('z', "1356");

            LeftCurlyBracket = new NVDAGesture('{', "12356");
            VerticalLine = new NVDAGesture('|', "34");
            RightCurlyBracket = new NVDAGesture('}', "23456");
            Tilde = new NVDAGesture('~', "2346");
 
            #endregion
            #region international characters

            // Every entry in this region uses dot 7 or dot 8, so each Dots byte is at least 64.
            // For example CentSign is "58", which gives 16 + 128 = 144.
            InvertedExclamationMark = new NVDAGesture('¡', "367");
            CentSign = new NVDAGesture('¢', "58");
            PoundSign = new NVDAGesture('£', "467");
            CurrencySign = new NVDAGesture('¤', "4678");
            YenSign = new NVDAGesture('¥', "468");
            BrokenBar = new NVDAGesture('¦', "158");
            SectionSign = new NVDAGesture('§', "357");
            Diaeresis = new NVDAGesture('¨', "48");
            CopyrightSign = new NVDAGesture('©', "123468");
            FeminineOrdinalIndicator = new NVDAGesture('ª', "1258");
            LeftDoubleQuotationMark = new NVDAGesture('«', "5678");
            NotSign = new NVDAGesture('¬', "25678");
            RegisteredSign = new NVDAGesture('®', "12358");
            Macron = new NVDAGesture('¯', "458");
            DegreeSign = new NVDAGesture('°', "4568");
            PlusMinusSign = new NVDAGesture('±', "23578");
            SuperScriptTwo = new NVDAGesture('²', "128");
            SuperScriptThree = new NVDAGesture('³', "148");
            AcuteAccent = new NVDAGesture('´', "568");
            MicroSign = new NVDAGesture('µ', "1348");
            PilcrowSign = new NVDAGesture('¶', "1458");
            MiddleDot = new NVDAGesture('·', "37");
            Cedilla = new NVDAGesture('¸', "68");
            SuperscriptOne = new NVDAGesture('¹', "18");
            MasculineOrdinalIndicator = new NVDAGesture('º', "2458");
            RightDoubleQuotationMark = new NVDAGesture('»', "4578");
            OneQuarter = new NVDAGesture('¼', "1368");
            OneHalf = new NVDAGesture('½', "12368");
            ThreeQuarters = new NVDAGesture('¾', "13468");
            InvertedQuestionMark = new NVDAGesture('¿', "38");
            AWithGrave = new NVDAGesture('À', "23678");
            AWithAcute = new NVDAGesture('Á', "28");
            AWithCircumflex = new NVDAGesture('Â', "167");
            AWithTilde = new NVDAGesture('Ã', "3467");
            AWithDiaeresis = new NVDAGesture('Ä', "567");
            AWithRingAbove = new NVDAGesture('Å', "34567");
            AE = new NVDAGesture('Æ', "47");
            CWithCedilla = new NVDAGesture('Ç', "123467");
            EWithGrave = new NVDAGesture('È', "3578");
            EWithAcute = new NVDAGesture('É', "1234567");
            EWithCircumflex = new NVDAGesture('Ê', "1267");
            EWithDiaresis = new NVDAGesture('Ë', "2358");
            IWithGrave = new NVDAGesture('Ì', "57");
            IWithAcute = new NVDAGesture('Í', "258");
            IWithCircumflex = new NVDAGesture('Î', "1467");
            IWithDiaresis = new NVDAGesture('Ï', "23568");
            ETH = new NVDAGesture('Ð', "3567");
            NWithTilde = new NVDAGesture('Ñ', "2567");
            OWithGrave = new NVDAGesture('Ò', "578");
            OWithAcute = new NVDAGesture('Ó', "2568");
            OWithCircumflex = new NVDAGesture('Ô', "14567");
            OWithTilde = new NVDAGesture('Õ', "267");
            OWithDiaeresis = new NVDAGesture('Ö', "358");
            MultiplicationSign = new NVDAGesture('×', "2348");
            OWithStroke = new NVDAGesture('Ø', "2467");
            UWithGrave = new NVDAGesture('Ù', "35678");
            UWithAcute = new NVDAGesture('Ú', "268");
            UWithCircumflex = new NVDAGesture('Û', "1567");
            UWithDiaeresis = new NVDAGesture('Ü', "2368");
            YWithAcute = new NVDAGesture('Ý', "3568");
            Thorn = new NVDAGesture('Þ', "2357");
            SharpS = new NVDAGesture('ß', "34568");
            aWithGrave = new NVDAGesture('à', "123568");
            aWithAcute = new NVDAGesture('á', "168");
            aWithCircumflex = new NVDAGesture('â', "1678");
            aWithTilde = new NVDAGesture('ã', "34678");
            aWithDiaeresis = new NVDAGesture('ä', "3458");
            aWithRingAbove = new NVDAGesture('å', "345678");
            ae = new NVDAGesture('æ', "478");
            cWithCedilla = new NVDAGesture('ç', "1234678");
            eWithGrave = new NVDAGesture('è', "23468");
            eWithAcute = new NVDAGesture('é', "1234568");
            eWithCircumflex = new NVDAGesture('ê', "12678");
            eWithDiaeresis = new NVDAGesture('ë', "12468");
            iWithGrave = new NVDAGesture('ì', "348");
            iWithAcute = new NVDAGesture('í', "1468");
            iWithCircumflex = new NVDAGesture('î', "14678");
            iWithDiaeresis = new NVDAGesture('ï', "124568");
            eth = new NVDAGesture('ð', "23458");
            nWithTilde = new NVDAGesture('ñ', "13458");
            oWithGrave = new NVDAGesture('ò', "3468");
            oWithAcute = new NVDAGesture('ó', "14568");
            oWithCircumflex = new NVDAGesture('ô', "145678");
            oWithTilde = new NVDAGesture('õ', "1358");
            oWithDiaeresis = new NVDAGesture('ö', "2468");
            DivisionSign = new NVDAGesture('÷', "125678");
            oWithStroke = new NVDAGesture('ø', "24678");
            uWithGrave = new NVDAGesture('ù', "234568");
            uWithAcute = new NVDAGesture('ú', "1568");
            uWithCircumflex = new NVDAGesture('û', "15678");
            uWithDiaeresis = new NVDAGesture('ü', "12568");
            yWithAcute = new NVDAGesture('ý', "24568");
            thorn = new NVDAGesture('þ', "12348");
            yWithDiaeresis = new NVDAGesture('ÿ', "134568");

            #endregion
            #region braille commands

            // Routing gestures put 0 in Id and the cell index, counted from 0, in byte 1. Dots and
            // Space are both 255.
            BrailleRouteTo_01 = new NVDAGesture(0, 0, 255, 255);
            BrailleRouteTo_02 = new NVDAGesture(0, 1, 255, 255);
            BrailleRouteTo_03 = new NVDAGesture(0, 2, 255, 255);
            BrailleRouteTo_04 = new NVDAGesture(0, 3, 255, 255);
            BrailleRouteTo_05 = new NVDAGesture(0, 4, 255, 255);
            BrailleRouteTo_06 = new NVDAGesture(0, 5, 255, 255);
            BrailleRouteTo_07 = new NVDAGesture(0, 6, 255, 255);
            BrailleRouteTo_08 = new NVDAGesture(0, 7, 255, 255);
            BrailleRouteTo_09 = new NVDAGesture(0, 8, 255, 255);
            BrailleRouteTo_10 = new NVDAGesture(0, 9, 255, 255);
            BrailleRouteTo_11 = new NVDAGesture(0, 10, 255, 255);
            BrailleRouteTo_12 = new NVDAGesture(0, 11, 255, 255);
            BrailleRouteTo_13 = new NVDAGesture(0, 12, 255, 255);
            BrailleRouteTo_14 = new NVDAGesture(0, 13, 255, 255);
            BrailleRouteTo_15 = new NVDAGesture(0, 14, 255, 255);
            BrailleRouteTo_16 = new NVDAGesture(0, 15, 255, 255);
            BrailleRouteTo_17 = new NVDAGesture(0, 16, 255, 255);
            BrailleRouteTo_18 = new NVDAGesture(0, 17, 255, 255);
            BrailleRouteTo_19 = new NVDAGesture(0, 18, 255, 255);
            BrailleRouteTo_20 = new NVDAGesture(0, 19, 255, 255);
            BrailleRouteTo_21 = new NVDAGesture(0, 20, 255, 255);
            BrailleRouteTo_22 = new NVDAGesture(0, 21, 255, 255);
            BrailleRouteTo_23 = new NVDAGesture(0, 22, 255, 255);
            BrailleRouteTo_24 = new NVDAGesture(0, 23, 255, 255);
            BrailleRouteTo_25 = new NVDAGesture(0, 24, 255, 255);
            BrailleRouteTo_26 = new NVDAGesture(0, 25, 255, 255);
            BrailleRouteTo_27 = new NVDAGesture(0, 26, 255, 255);
            BrailleRouteTo_28 = new NVDAGesture(0, 27, 255, 255);
            BrailleRouteTo_29 = new NVDAGesture(0, 28, 255, 255);
            BrailleRouteTo_30 = new NVDAGesture(0, 29, 255, 255);
            BrailleRouteTo_31 = new NVDAGesture(0, 30, 255, 255);
            BrailleRouteTo_32 = new NVDAGesture(0, 31, 255, 255);
            BrailleRouteTo_33 = new NVDAGesture(0, 32, 255, 255);
            BrailleRouteTo_34 = new NVDAGesture(0, 33, 255, 255);
            BrailleRouteTo_35 = new NVDAGesture(0, 34, 255, 255);
            BrailleRouteTo_36 = new NVDAGesture(0, 35, 255, 255);
            BrailleRouteTo_37 = new NVDAGesture(0, 36, 255, 255);
            BrailleRouteTo_38 = new NVDAGesture(0, 37, 255, 255);
            BrailleRouteTo_39 = new NVDAGesture(0, 38, 255, 255);
            BrailleRouteTo_40 = new NVDAGesture(0, 39, 255, 255);

            

            // Command gestures carry their code in Id and 255 in every other byte. The codes below
            // fall in 1–5, 11–15, 21–45 without 31, 51–57, 61–68 and 81–86. None is 0 or 255, so
            // Id alone separates a routing gesture (0), a character gesture (255) and a command.
            braille_scrollBack = new NVDAGesture(1, 255, 255, 255);
            braille_scrollForward = new NVDAGesture(2, 255, 255, 255);
            braille_previousLine = new NVDAGesture(3, 255, 255, 255);
            braille_nextLine = new NVDAGesture(4, 255, 255, 255);
            braille_toggleTether = new NVDAGesture(5, 255, 255, 255);

            review_previousWord = new NVDAGesture(11, 255, 255, 255);
            review_previousLine = new NVDAGesture(12, 255, 255, 255);
            review_nextWord = new NVDAGesture(13, 255, 255, 255);
            review_top = new NVDAGesture(14, 255, 255, 255);
            review_currentWord = new NVDAGesture(15, 255, 255, 255);

            #endregion
            #region keyboard command gestures
            // ControlEscape takes 32 after ControlRightArrow's 30, so no gesture in this table has
            // Id 31.
            LeftArrow = new NVDAGesture(21, 255, 255, 255);
            UpArrow = new NVDAGesture(22, 255, 255, 255);
            RightArrow = new NVDAGesture(23, 255, 255, 255);
            DownArrow = new NVDAGesture(24, 255, 255, 255);
            Home = new NVDAGesture(25, 255, 255, 255);
            End = new NVDAGesture(26, 255, 255, 255);
            ControlHome = new NVDAGesture(27, 255, 255, 255);
            ControlEnd = new NVDAGesture(28, 255, 255, 255);
            ControlLeftArrow = new NVDAGesture(29, 255, 255, 255);
            ControlRightArrow = new NVDAGesture(30, 255, 255, 255);
            ControlEscape = new NVDAGesture(32, 255, 255, 255);
            ControlA = new NVDAGesture(33, 255, 255, 255);
            ControlC = new NVDAGesture(34, 255, 255, 255);
            ControlV = new NVDAGesture(35, 255, 255, 255);
            Windows = new NVDAGesture(36, 255, 255, 255);
            WindowsD = new NVDAGesture(37, 255, 255, 255);
            WindowsQ = new NVDAGesture(38, 255, 255, 255);
            Tab = new NVDAGesture(39, 255, 255, 255);
            ShiftTab = new NVDAGesture(40, 255, 255, 255);
            AltTab = new NVDAGesture(41, 255, 255, 255);
            Escape = new NVDAGesture(42, 255, 255, 255);
            Enter = new NVDAGesture(43, 255, 255, 255);
            Backspace = new NVDAGesture(44, 255, 255, 255);
            Delete = new NVDAGesture(45, 255, 255, 255);
            #endregion
            #region NVDA gestures
            ActivateGeneralSettingsDialog = new NVDAGesture(51, 255, 255, 255);
            ActivateSynthesizerDialog = new NVDAGesture(52, 255, 255, 255);
            ActivateVoiceDialog = new NVDAGesture(53, 255, 255, 255);
            ActivateKeyboardSettingsDialog = new NVDAGesture(54, 255, 255, 255);
            ActivateObjectPresentationDialog = new NVDAGesture(55, 255, 255, 255);
            ActivateBrowseModeDialog = new NVDAGesture(56, 255, 255, 255);
            ActivateDocumentFormattingDialog = new NVDAGesture(57, 255, 255, 255);
            SayBatteryStatus = new NVDAGesture(61, 255, 255, 255);
            ShowGui = new NVDAGesture(62, 255, 255, 255);
            Title = new NVDAGesture(63, 255, 255, 255);
            DateTime = new NVDAGesture(64, 255, 255, 255);
            SayAll = new NVDAGesture(65, 255, 255, 255);
            ReportCurrentLine = new NVDAGesture(66, 255, 255, 255);
            Quit = new NVDAGesture(67, 255, 255, 255);
            ToggleCurrentAppSleepMode = new NVDAGesture(68, 255, 255, 255);
            #endregion
            #region mouse commands
            LeftMouseClick = new NVDAGesture(81, 255, 255, 255);
            RightMouseClick = new NVDAGesture(82, 255, 255, 255);
            ToggleLeftMouseButton = new NVDAGesture(83, 255, 255, 255);
            ToggleRightMouseButton = new NVDAGesture(84, 255, 255, 255);
            MoveMouseToNavigatorObject = new NVDAGesture(85, 255, 255, 255);
            MoveNavigatorObjectToMouse = new NVDAGesture(86, 255, 255, 255);
            #endregion

            // This loop must stay after every assignment above it. It reads each public static
            // field and stores the field's own name into the instance it holds. A field that is
            // still null at this point makes gesture null, and the write to gesture._name then throws. The
            // same failure follows from any public static field whose type is not NVDAGesture,
            // because the "as" cast gives null for it.
            FieldInfo[] fields = typeof(NVDAGesture).GetFields(BindingFlags.Static | BindingFlags.Public);
            // GetValue(null) reads a static field without an instance. Each instance here is
            // assigned to exactly one field, so each _name is written once, and the order in which
            // reflection returns the fields does not matter.
            foreach (FieldInfo fi in fields)
            {
                NVDAGesture gesture = fi.GetValue(null) as NVDAGesture;
                gesture._name = fi.Name;
            }
        }
        
        /// <summary>
        /// Packs a string of dot digits into one byte by OR-ing one bit per digit, so order and
        /// repeats don't change the result: "21", "12" and "112" all give 3. Any character other
        /// than '1' to '8' throws ArgumentException, and a null string throws when ToCharArray is
        /// called on it.
        /// </summary>
        private static byte StringToByte(string keyString)
        {
            // The sum builds up in an int. Since only the bits 1 to 128 can be set, it never
            // exceeds 255, so the final cast to byte loses nothing.
            int by = 0;
            // 1: 1
            // 2: 2
            // 3: 4
            // 4: 8
            // 5: 16
            // 6: 32
            // 7: 64
            // 8: 128
            foreach (char c in keyString.ToCharArray())
            {
                if (c == '1') by |= 1;
                else if (c == '2') by |= 2;
                else if (c == '3') by |= 4;
                else if (c == '4') by |= 8;
                else if (c == '5') by |= 16;
                else if (c == '6') by |= 32;
                else if (c == '7') by |= 64;
                else if (c == '8') by |= 128;
                else throw new System.ArgumentException();
            }
            return (byte)by;
        }

        /// <summary>
        /// Builds a character gesture. The character is stored but never enters the bytes, so two
        /// gestures with the same dots serialize identically whatever their characters are.
        /// </summary>
        public NVDAGesture(char character, string keyString)
        {
            _character = character;
            _keyString = keyString;
            // Bytes 0, 1 and 3 are 255. Byte 0 therefore differs from every routing and command Id
            // the static constructor assigns.
            _ba = new byte[4];
            _ba[0] = 255;
            _ba[1] = 255;
            // Any digit outside 1 to 8 makes StringToByte throw, so an invalid dot string fails
            // here during construction and not later when the bytes are read.
            _ba[2] = StringToByte(keyString);
            _ba[3] = 255;
        }

        /// <summary>
        /// Stores the four bytes exactly as given, with no checks. Character stays '\0' and
        /// KeyString stays null. Name stays null unless the static constructor's loop reaches this
        /// instance.
        /// </summary>
        public NVDAGesture(byte id, byte routingIndex, byte dots, byte space)
        {
            _ba = new byte[4];
            _ba[0] = id;
            _ba[1] = routingIndex;
            _ba[2] = dots;
            _ba[3] = space;
        }

        #region properties

        /// <summary>
        /// Returns the instance's own array, not a copy. A write through it changes Id,
        /// RoutingIndex, Dots, Space and ToString for every holder of the same gesture.
        /// </summary>
        public byte[] ByteArray
        {
            get { return _ba; }
        }
        /// <summary>
        /// Id, RoutingIndex, Dots and Space each read one fixed index of _ba, 0 to 3. For a
        /// character gesture only Dots differs from 255.
        /// </summary>
        public byte Id
        {
            get { return _ba[0]; }
        }
        public byte RoutingIndex
        {
            get { return _ba[1]; }
        }
        public byte Dots
        {
            get { return _ba[2]; }
        }
        public byte Space
        {
            get { return _ba[3]; }
        }

        /// <summary>
        /// The static constructor's loop sets this to the field name, so LeftArrow.Name is
        /// "LeftArrow". It is null for instances made anywhere else.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// This is '\0' for gestures built from four bytes, and also for NULL, which passes char 0.
        /// </summary>
        public char Character
        {
            get { return _character; }
        }

        /// <summary>
        /// The dot string exactly as passed to the character constructor, in its original order and
        /// with any repeats, while Dots holds the packed bits. It is null for gestures built from
        /// four bytes.
        /// </summary>
        public string KeyString
        {
            get { return _keyString; }
        }
        #endregion

        /// <summary>
        /// Formats the four bytes in decimal, in index order, for example "(21,255,255,255)" for
        /// LeftArrow and "(0,39,255,255)" for BrailleRouteTo_40. Name and Character are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("({0},{1},{2},{3})", _ba[0], _ba[1], _ba[2], _ba[3]);
        }
    }
}
