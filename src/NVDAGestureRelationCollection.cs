/*
 * Builds and holds two fixed key layouts that link NVDAGesture values to device key combinations,
 * reached through the static WithoutBrailleKeys and WithBrailleKeys properties. The static
 * constructor creates the single shared instance and calls Fill. Fill clears it and adds two
 * NVDAGestureRelation objects in a set order. The two properties read those relations back by
 * position, so index 0 and index 1 must keep that order. Each relation is filled by one protected
 * method that adds gesture and key pairs built from braille dot strings, IAB numbers or DeviceKeys
 * IDs; the collection itself is a thin wrapper over an ArrayList.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Enumerable only through the non-generic IEnumerable, so items come out of a loop typed as
    /// object and are cast to NVDAGestureRelation by the loop variable's type.
    /// </summary>
    public class NVDAGestureRelationCollection:IEnumerable
    {
        /// <summary>
        /// Shared instance behind the static properties; it is assigned only in the static
        /// constructor, and Fill refills this same object rather than replacing it.
        /// </summary>
        private static NVDAGestureRelationCollection _relations;
		/// <summary>
		/// Backing list of NVDAGestureRelation objects in insertion order; position is the only
		/// key, since the indexer reads by index and Add does not look at names.
		/// </summary>
		protected ArrayList _array;

        /// <summary>
        /// Runs once, before the first use of any static member, so the two properties find a
        /// filled collection on their first read.
        /// </summary>
        static NVDAGestureRelationCollection()
        {
            // The instance must be assigned before Fill runs, because Fill works through
            // _relations; swapping these two lines would give a NullReferenceException.
            _relations = new NVDAGestureRelationCollection();
            Fill();
        }

        /// <summary>
        /// Public, so it can be called again later to rebuild both layouts. Each call makes new
        /// NVDAGestureRelation objects, so a reference taken earlier from WithoutBrailleKeys or
        /// WithBrailleKeys keeps the old object, which is no longer in the collection.
        /// </summary>
        public static void Fill()
        {
			// Clearing first keeps the count at two after a repeated call; without it the new
			// relations would land at indexes 2 and 3 while the properties still read 0 and 1.
			_relations.Clear();
			// Added first, so it sits at index 0, which the WithoutBrailleKeys property reads. Add
			// returns the new object so it can be filled in place on the next line.
			NVDAGestureRelation rel0 = _relations.Add("WithoutBrailleKeys");
			_relations.FillWithoutBrailleKeys(rel0);
			 
			// Added second, at index 1, which WithBrailleKeys reads.
			NVDAGestureRelation rel1 = _relations.Add("With Braille Keys");
			_relations.FillWithBrailleKeys(rel1);
        }

        public static NVDAGestureRelation WithoutBrailleKeys
        {
            get {
				// Reads by position, not by name; if the order of the Add calls in Fill changed,
				// this would return the other layout.
				return _relations[0];
			}
        }

		public static NVDAGestureRelation WithBrailleKeys
        {
            get {
				return _relations[1];
			}
        }
				
		/// <summary>
		/// Protected, so instances can be made only inside this class or a derived one; the static
		/// constructor makes the shared one.
		/// </summary>
		protected NVDAGestureRelationCollection() {
			_array = new ArrayList();
		}

        /// <summary>
        /// Hands out the ArrayList enumerator, which throws InvalidOperationException if the list
        /// changes during a loop, for example through a call to Fill.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _array.GetEnumerator();
        }

		public int Count
        {
            get { return _array.Count; }
        }

        public NVDAGestureRelation this[int index]
        {
			// Casts the stored object back to its type. An index outside 0 to Count-1 makes
			// ArrayList throw ArgumentOutOfRangeException, which includes the moment between Clear
			// and the Adds in Fill.
			get{ return (NVDAGestureRelation)_array[index]; }
        }
		
        /// <summary>
        /// Appends a new relation with the given name and returns it for filling; duplicate names
        /// are accepted and each gets its own entry.
        /// </summary>
        public NVDAGestureRelation Add(string name) {
			NVDAGestureRelation rel = new NVDAGestureRelation(name);
            _array.Add(rel);
            return rel;
        }
		
		/// <summary>
		/// Removes the relations from the list only; nothing is called on the relation objects
		/// themselves.
		/// </summary>
		public void Clear() {
			_array.Clear();
		}
		
		/// <summary>
		/// Builds the layout that uses only IAB numbers and single DeviceKeys IDs, with no
		/// FromBrailleKeys entries.
		/// </summary>
		protected void FillWithoutBrailleKeys(NVDAGestureRelation relation) {
			relation.Clear();
			
			// The 39 routing gestures take IAB numbers 1 to 39 in order, and each hex value equals
			// the gesture's number. For example, BrailleRouteTo_10 gets 0x0A, which is 10, and
			// BrailleRouteTo_39 gets 0x27, which is 39.
			relation.Add(NVDAGesture.BrailleRouteTo_01, DeviceKeyCollection.FromIAB(0x01));
			relation.Add(NVDAGesture.BrailleRouteTo_02, DeviceKeyCollection.FromIAB(0x02));
			relation.Add(NVDAGesture.BrailleRouteTo_03, DeviceKeyCollection.FromIAB(0x03));
			relation.Add(NVDAGesture.BrailleRouteTo_04, DeviceKeyCollection.FromIAB(0x04));
			relation.Add(NVDAGesture.BrailleRouteTo_05, DeviceKeyCollection.FromIAB(0x05));
			relation.Add(NVDAGesture.BrailleRouteTo_06, DeviceKeyCollection.FromIAB(0x06));
			relation.Add(NVDAGesture.BrailleRouteTo_07, DeviceKeyCollection.FromIAB(0x07));
			relation.Add(NVDAGesture.BrailleRouteTo_08, DeviceKeyCollection.FromIAB(0x08));
			relation.Add(NVDAGesture.BrailleRouteTo_09, DeviceKeyCollection.FromIAB(0x09));
			relation.Add(NVDAGesture.BrailleRouteTo_10, DeviceKeyCollection.FromIAB(0x0A));
			relation.Add(NVDAGesture.BrailleRouteTo_11, DeviceKeyCollection.FromIAB(0x0B));
			relation.Add(NVDAGesture.BrailleRouteTo_12, DeviceKeyCollection.FromIAB(0x0C));
			relation.Add(NVDAGesture.BrailleRouteTo_13, DeviceKeyCollection.FromIAB(0x0D));
			relation.Add(NVDAGesture.BrailleRouteTo_14, DeviceKeyCollection.FromIAB(0x0E));
			relation.Add(NVDAGesture.BrailleRouteTo_15, DeviceKeyCollection.FromIAB(0x0F));
			relation.Add(NVDAGesture.BrailleRouteTo_16, DeviceKeyCollection.FromIAB(0x10));
			relation.Add(NVDAGesture.BrailleRouteTo_17, DeviceKeyCollection.FromIAB(0x11));
			relation.Add(NVDAGesture.BrailleRouteTo_18, DeviceKeyCollection.FromIAB(0x12));
			relation.Add(NVDAGesture.BrailleRouteTo_19, DeviceKeyCollection.FromIAB(0x13));
			relation.Add(NVDAGesture.BrailleRouteTo_20, DeviceKeyCollection.FromIAB(0x14));
			relation.Add(NVDAGesture.BrailleRouteTo_21, DeviceKeyCollection.FromIAB(0x15));
			relation.Add(NVDAGesture.BrailleRouteTo_22, DeviceKeyCollection.FromIAB(0x16));
			relation.Add(NVDAGesture.BrailleRouteTo_23, DeviceKeyCollection.FromIAB(0x17));
			relation.Add(NVDAGesture.BrailleRouteTo_24, DeviceKeyCollection.FromIAB(0x18));
			relation.Add(NVDAGesture.BrailleRouteTo_25, DeviceKeyCollection.FromIAB(0x19));
			relation.Add(NVDAGesture.BrailleRouteTo_26, DeviceKeyCollection.FromIAB(0x1A));
			relation.Add(NVDAGesture.BrailleRouteTo_27, DeviceKeyCollection.FromIAB(0x1B));
			relation.Add(NVDAGesture.BrailleRouteTo_28, DeviceKeyCollection.FromIAB(0x1C));
			relation.Add(NVDAGesture.BrailleRouteTo_29, DeviceKeyCollection.FromIAB(0x1D));
			relation.Add(NVDAGesture.BrailleRouteTo_30, DeviceKeyCollection.FromIAB(0x1E));
			relation.Add(NVDAGesture.BrailleRouteTo_31, DeviceKeyCollection.FromIAB(0x1F));
			relation.Add(NVDAGesture.BrailleRouteTo_32, DeviceKeyCollection.FromIAB(0x20));
			relation.Add(NVDAGesture.BrailleRouteTo_33, DeviceKeyCollection.FromIAB(0x21));
			relation.Add(NVDAGesture.BrailleRouteTo_34, DeviceKeyCollection.FromIAB(0x22));
			relation.Add(NVDAGesture.BrailleRouteTo_35, DeviceKeyCollection.FromIAB(0x23));
			relation.Add(NVDAGesture.BrailleRouteTo_36, DeviceKeyCollection.FromIAB(0x24));
			relation.Add(NVDAGesture.BrailleRouteTo_37, DeviceKeyCollection.FromIAB(0x25));
			relation.Add(NVDAGesture.BrailleRouteTo_38, DeviceKeyCollection.FromIAB(0x26));
			relation.Add(NVDAGesture.BrailleRouteTo_39, DeviceKeyCollection.FromIAB(0x27));
			
			// The four arrow gestures are each linked to two keys, LUp to LRight and again RUp to
			// RRight, so the same command can be given from either key group.
			relation.Add(NVDAGesture.UpArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LUp));
			relation.Add(NVDAGesture.LeftArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LLeft));
			relation.Add(NVDAGesture.DownArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LDown));
			relation.Add(NVDAGesture.RightArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LRight));
			relation.Add(NVDAGesture.UpArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RUp));
			relation.Add(NVDAGesture.LeftArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RLeft));
			relation.Add(NVDAGesture.DownArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RDown));
			relation.Add(NVDAGesture.RightArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RRight));
			
			// Enter is likewise linked to two keys, LSelect and RSelect, one in each group.
			relation.Add(NVDAGesture.Enter, DeviceKeyCollection.FromID((int)DeviceKeys.LSelect));
			relation.Add(NVDAGesture.Enter, DeviceKeyCollection.FromID((int)DeviceKeys.RSelect));

			// In this layout scrolling uses single keys; the layout with braille keys moves
			// scrolling to two-key combinations with LT instead.
			relation.Add(NVDAGesture.braille_scrollBack, DeviceKeyCollection.FromID((int)DeviceKeys.LT));
			// RT is linked only in this layout; the braille layout gives it no gesture at all.
			relation.Add(NVDAGesture.braille_scrollForward, DeviceKeyCollection.FromID((int)DeviceKeys.RT));
			
			// LSpace and RSpace add a third pair of keys for left and right arrow, alongside the pairs
			// given above.
			relation.Add(NVDAGesture.LeftArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LSpace));
			relation.Add(NVDAGesture.RightArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RSpace));
		}
		
		/// <summary>
		/// Builds the layout that puts braille dot combinations in front of the routing, arrow,
		/// Enter and scroll entries. The routing, arrow and Enter entries are repeated from the
		/// other layout further down.
		/// </summary>
		protected void FillWithBrailleKeys(NVDAGestureRelation relation) {
			relation.Clear();
			
			relation.Add(NVDAGesture.NULL, DeviceKeyCollection.FromBrailleKeys(""));
			// Lowercase a to z use the dot strings of standard six-dot braille, where each digit
			// in the string names one pressed dot; for example, d is 145, meaning dots 1, 4 and 5
			// together.
			relation.Add(NVDAGesture.a, DeviceKeyCollection.FromBrailleKeys("1"));
			relation.Add(NVDAGesture.b, DeviceKeyCollection.FromBrailleKeys("12"));
			relation.Add(NVDAGesture.c, DeviceKeyCollection.FromBrailleKeys("14"));
			relation.Add(NVDAGesture.d, DeviceKeyCollection.FromBrailleKeys("145"));
			relation.Add(NVDAGesture.e, DeviceKeyCollection.FromBrailleKeys("15"));
			relation.Add(NVDAGesture.f, DeviceKeyCollection.FromBrailleKeys("124"));
			relation.Add(NVDAGesture.g, DeviceKeyCollection.FromBrailleKeys("1245"));
			relation.Add(NVDAGesture.h, DeviceKeyCollection.FromBrailleKeys("125"));
			relation.Add(NVDAGesture.i, DeviceKeyCollection.FromBrailleKeys("24"));
			relation.Add(NVDAGesture.j, DeviceKeyCollection.FromBrailleKeys("245"));
			relation.Add(NVDAGesture.k, DeviceKeyCollection.FromBrailleKeys("13"));
			relation.Add(NVDAGesture.l, DeviceKeyCollection.FromBrailleKeys("123"));
			relation.Add(NVDAGesture.m, DeviceKeyCollection.FromBrailleKeys("134"));
			relation.Add(NVDAGesture.n, DeviceKeyCollection.FromBrailleKeys("1345"));
			relation.Add(NVDAGesture.o, DeviceKeyCollection.FromBrailleKeys("135"));
			relation.Add(NVDAGesture.p, DeviceKeyCollection.FromBrailleKeys("1234"));
			relation.Add(NVDAGesture.q, DeviceKeyCollection.FromBrailleKeys("12345"));
			relation.Add(NVDAGesture.r, DeviceKeyCollection.FromBrailleKeys("1235"));
			relation.Add(NVDAGesture.s, DeviceKeyCollection.FromBrailleKeys("234"));
			relation.Add(NVDAGesture.t, DeviceKeyCollection.FromBrailleKeys("2345"));
			relation.Add(NVDAGesture.u, DeviceKeyCollection.FromBrailleKeys("136"));
			relation.Add(NVDAGesture.v, DeviceKeyCollection.FromBrailleKeys("1236"));
			relation.Add(NVDAGesture.w, DeviceKeyCollection.FromBrailleKeys("2456"));
			relation.Add(NVDAGesture.x, DeviceKeyCollection.FromBrailleKeys("1346"));
			relation.Add(NVDAGesture.y, DeviceKeyCollection.FromBrailleKeys("13456"));
			relation.Add(NVDAGesture.z, DeviceKeyCollection.FromBrailleKeys("1356"));
			
			// Each capital is its lowercase string with dot 7 added. For example, B is b's 12 plus
			// 7, giving 127, and Q is q's 12345 plus 7, giving 123457.
			relation.Add(NVDAGesture.A, DeviceKeyCollection.FromBrailleKeys("17"));
			relation.Add(NVDAGesture.B, DeviceKeyCollection.FromBrailleKeys("127"));
			relation.Add(NVDAGesture.C, DeviceKeyCollection.FromBrailleKeys("147"));
			relation.Add(NVDAGesture.D, DeviceKeyCollection.FromBrailleKeys("1457"));
			relation.Add(NVDAGesture.E, DeviceKeyCollection.FromBrailleKeys("157"));
			relation.Add(NVDAGesture.F, DeviceKeyCollection.FromBrailleKeys("1247"));
			relation.Add(NVDAGesture.G, DeviceKeyCollection.FromBrailleKeys("12457"));
			relation.Add(NVDAGesture.H, DeviceKeyCollection.FromBrailleKeys("1257"));
			relation.Add(NVDAGesture.I, DeviceKeyCollection.FromBrailleKeys("247"));
			relation.Add(NVDAGesture.J, DeviceKeyCollection.FromBrailleKeys("2457"));
			relation.Add(NVDAGesture.K, DeviceKeyCollection.FromBrailleKeys("137"));
			relation.Add(NVDAGesture.L, DeviceKeyCollection.FromBrailleKeys("1237"));
			relation.Add(NVDAGesture.M, DeviceKeyCollection.FromBrailleKeys("1347"));
			relation.Add(NVDAGesture.N, DeviceKeyCollection.FromBrailleKeys("13457"));
			relation.Add(NVDAGesture.O, DeviceKeyCollection.FromBrailleKeys("1357"));
			relation.Add(NVDAGesture.P, DeviceKeyCollection.FromBrailleKeys("12347"));
			relation.Add(NVDAGesture.Q, DeviceKeyCollection.FromBrailleKeys("123457"));
			relation.Add(NVDAGesture.R, DeviceKeyCollection.FromBrailleKeys("12357"));
			relation.Add(NVDAGesture.S, DeviceKeyCollection.FromBrailleKeys("2347"));
			relation.Add(NVDAGesture.T, DeviceKeyCollection.FromBrailleKeys("23457"));
			relation.Add(NVDAGesture.U, DeviceKeyCollection.FromBrailleKeys("1367"));
			relation.Add(NVDAGesture.V, DeviceKeyCollection.FromBrailleKeys("12367"));
			relation.Add(NVDAGesture.W, DeviceKeyCollection.FromBrailleKeys("24567"));
			relation.Add(NVDAGesture.X, DeviceKeyCollection.FromBrailleKeys("13467"));
			relation.Add(NVDAGesture.Y, DeviceKeyCollection.FromBrailleKeys("134567"));
			relation.Add(NVDAGesture.Z, DeviceKeyCollection.FromBrailleKeys("13567"));
			
			// D1 to D9 take the strings of a to i with dot 6 added; for example, D4 is d's 145
			// plus 6, giving 1456. D0 does not follow this rule and uses 346.
			relation.Add(NVDAGesture.D0, DeviceKeyCollection.FromBrailleKeys("346"));
			relation.Add(NVDAGesture.D1, DeviceKeyCollection.FromBrailleKeys("16"));
			relation.Add(NVDAGesture.D2, DeviceKeyCollection.FromBrailleKeys("126"));
			relation.Add(NVDAGesture.D3, DeviceKeyCollection.FromBrailleKeys("146"));
			relation.Add(NVDAGesture.D4, DeviceKeyCollection.FromBrailleKeys("1456"));
			relation.Add(NVDAGesture.D5, DeviceKeyCollection.FromBrailleKeys("156"));
			relation.Add(NVDAGesture.D6, DeviceKeyCollection.FromBrailleKeys("1246"));
			relation.Add(NVDAGesture.D7, DeviceKeyCollection.FromBrailleKeys("12456"));
			relation.Add(NVDAGesture.D8, DeviceKeyCollection.FromBrailleKeys("1256"));
			relation.Add(NVDAGesture.D9, DeviceKeyCollection.FromBrailleKeys("246"));
			
			// Single dots 2 to 6 go to punctuation, so together with a on dot 1, every single dot
			// from 1 to 6 has a gesture.
			relation.Add(NVDAGesture.Comma, DeviceKeyCollection.FromBrailleKeys("2"));
			relation.Add(NVDAGesture.Point, DeviceKeyCollection.FromBrailleKeys("3"));
			relation.Add(NVDAGesture.QuationMark, DeviceKeyCollection.FromBrailleKeys("4"));
			relation.Add(NVDAGesture.ExclamationMark, DeviceKeyCollection.FromBrailleKeys("5"));
			relation.Add(NVDAGesture.Apostrophe, DeviceKeyCollection.FromBrailleKeys("6"));
			relation.Add(NVDAGesture.AT, DeviceKeyCollection.FromBrailleKeys("3457"));
			relation.Add(NVDAGesture.InvertedQuestionMark, DeviceKeyCollection.FromBrailleKeys("38"));
			// Some accented letters use dot 8 as well as dot 7, for example AWithGrave with 23678
			// and EWithGrave with 3578.
			relation.Add(NVDAGesture.AWithGrave, DeviceKeyCollection.FromBrailleKeys("23678"));
			relation.Add(NVDAGesture.AWithAcute, DeviceKeyCollection.FromBrailleKeys("28"));
			relation.Add(NVDAGesture.AWithCircumflex, DeviceKeyCollection.FromBrailleKeys("167"));
			relation.Add(NVDAGesture.AWithTilde, DeviceKeyCollection.FromBrailleKeys("3467"));
			relation.Add(NVDAGesture.AWithDiaeresis, DeviceKeyCollection.FromBrailleKeys("567"));
			relation.Add(NVDAGesture.AWithRingAbove, DeviceKeyCollection.FromBrailleKeys("34567"));
			relation.Add(NVDAGesture.AE, DeviceKeyCollection.FromBrailleKeys("47"));
			relation.Add(NVDAGesture.CWithCedilla, DeviceKeyCollection.FromBrailleKeys("123467"));
			relation.Add(NVDAGesture.EWithGrave, DeviceKeyCollection.FromBrailleKeys("3578"));
			relation.Add(NVDAGesture.EWithAcute, DeviceKeyCollection.FromBrailleKeys("1234567"));
			relation.Add(NVDAGesture.EWithCircumflex, DeviceKeyCollection.FromBrailleKeys("1267"));
			// From here to MultiplicationSign the gestures are added through the one-argument Add,
			// with no DeviceKeyCollection passed.
			relation.Add(NVDAGesture.EWithDiaresis);
			relation.Add(NVDAGesture.IWithGrave);
			relation.Add(NVDAGesture.IWithAcute);
			relation.Add(NVDAGesture.IWithCircumflex);
			relation.Add(NVDAGesture.IWithDiaresis);
			relation.Add(NVDAGesture.ETH);
			relation.Add(NVDAGesture.NWithTilde);
			relation.Add(NVDAGesture.OWithGrave);
			relation.Add(NVDAGesture.OWithAcute);
			relation.Add(NVDAGesture.OWithCircumflex);
			relation.Add(NVDAGesture.OWithTilde);
			relation.Add(NVDAGesture.OWithDiaeresis);
			relation.Add(NVDAGesture.MultiplicationSign);
			
			// Backspace and Delete are dot combinations here, not DeviceKeys IDs as the arrows and
			// Enter are.
			relation.Add(NVDAGesture.Backspace, DeviceKeyCollection.FromBrailleKeys("12578"));
			relation.Add(NVDAGesture.Delete, DeviceKeyCollection.FromBrailleKeys("456"));
			
			// This routing block matches the other layout entry for entry, with 39 gestures on IAB
			// numbers 0x01 to 0x27.
			relation.Add(NVDAGesture.BrailleRouteTo_01, DeviceKeyCollection.FromIAB(0x01));
			relation.Add(NVDAGesture.BrailleRouteTo_02, DeviceKeyCollection.FromIAB(0x02));
			relation.Add(NVDAGesture.BrailleRouteTo_03, DeviceKeyCollection.FromIAB(0x03));
			relation.Add(NVDAGesture.BrailleRouteTo_04, DeviceKeyCollection.FromIAB(0x04));
			relation.Add(NVDAGesture.BrailleRouteTo_05, DeviceKeyCollection.FromIAB(0x05));
			relation.Add(NVDAGesture.BrailleRouteTo_06, DeviceKeyCollection.FromIAB(0x06));
			relation.Add(NVDAGesture.BrailleRouteTo_07, DeviceKeyCollection.FromIAB(0x07));
			relation.Add(NVDAGesture.BrailleRouteTo_08, DeviceKeyCollection.FromIAB(0x08));
			relation.Add(NVDAGesture.BrailleRouteTo_09, DeviceKeyCollection.FromIAB(0x09));
			relation.Add(NVDAGesture.BrailleRouteTo_10, DeviceKeyCollection.FromIAB(0x0A));
			relation.Add(NVDAGesture.BrailleRouteTo_11, DeviceKeyCollection.FromIAB(0x0B));
			relation.Add(NVDAGesture.BrailleRouteTo_12, DeviceKeyCollection.FromIAB(0x0C));
			relation.Add(NVDAGesture.BrailleRouteTo_13, DeviceKeyCollection.FromIAB(0x0D));
			relation.Add(NVDAGesture.BrailleRouteTo_14, DeviceKeyCollection.FromIAB(0x0E));
			relation.Add(NVDAGesture.BrailleRouteTo_15, DeviceKeyCollection.FromIAB(0x0F));
			relation.Add(NVDAGesture.BrailleRouteTo_16, DeviceKeyCollection.FromIAB(0x10));
			relation.Add(NVDAGesture.BrailleRouteTo_17, DeviceKeyCollection.FromIAB(0x11));
			relation.Add(NVDAGesture.BrailleRouteTo_18, DeviceKeyCollection.FromIAB(0x12));
			relation.Add(NVDAGesture.BrailleRouteTo_19, DeviceKeyCollection.FromIAB(0x13));
			relation.Add(NVDAGesture.BrailleRouteTo_20, DeviceKeyCollection.FromIAB(0x14));
			relation.Add(NVDAGesture.BrailleRouteTo_21, DeviceKeyCollection.FromIAB(0x15));
			relation.Add(NVDAGesture.BrailleRouteTo_22, DeviceKeyCollection.FromIAB(0x16));
			relation.Add(NVDAGesture.BrailleRouteTo_23, DeviceKeyCollection.FromIAB(0x17));
			relation.Add(NVDAGesture.BrailleRouteTo_24, DeviceKeyCollection.FromIAB(0x18));
			relation.Add(NVDAGesture.BrailleRouteTo_25, DeviceKeyCollection.FromIAB(0x19));
			relation.Add(NVDAGesture.BrailleRouteTo_26, DeviceKeyCollection.FromIAB(0x1A));
			relation.Add(NVDAGesture.BrailleRouteTo_27, DeviceKeyCollection.FromIAB(0x1B));
			relation.Add(NVDAGesture.BrailleRouteTo_28, DeviceKeyCollection.FromIAB(0x1C));
			relation.Add(NVDAGesture.BrailleRouteTo_29, DeviceKeyCollection.FromIAB(0x1D));
			relation.Add(NVDAGesture.BrailleRouteTo_30, DeviceKeyCollection.FromIAB(0x1E));
			relation.Add(NVDAGesture.BrailleRouteTo_31, DeviceKeyCollection.FromIAB(0x1F));
			relation.Add(NVDAGesture.BrailleRouteTo_32, DeviceKeyCollection.FromIAB(0x20));
			relation.Add(NVDAGesture.BrailleRouteTo_33, DeviceKeyCollection.FromIAB(0x21));
			relation.Add(NVDAGesture.BrailleRouteTo_34, DeviceKeyCollection.FromIAB(0x22));
			relation.Add(NVDAGesture.BrailleRouteTo_35, DeviceKeyCollection.FromIAB(0x23));
			relation.Add(NVDAGesture.BrailleRouteTo_36, DeviceKeyCollection.FromIAB(0x24));
			relation.Add(NVDAGesture.BrailleRouteTo_37, DeviceKeyCollection.FromIAB(0x25));
			relation.Add(NVDAGesture.BrailleRouteTo_38, DeviceKeyCollection.FromIAB(0x26));
			relation.Add(NVDAGesture.BrailleRouteTo_39, DeviceKeyCollection.FromIAB(0x27));
			
			// The arrow and Enter pairs repeat the other layout. LSpace and RSpace, which the
			// other layout adds as extra left and right arrow keys, are not linked to any gesture
			// here.
			relation.Add(NVDAGesture.UpArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LUp));
			relation.Add(NVDAGesture.LeftArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LLeft));
			relation.Add(NVDAGesture.DownArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LDown));
			relation.Add(NVDAGesture.RightArrow, DeviceKeyCollection.FromID((int)DeviceKeys.LRight));
			relation.Add(NVDAGesture.UpArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RUp));
			relation.Add(NVDAGesture.LeftArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RLeft));
			relation.Add(NVDAGesture.DownArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RDown));
			relation.Add(NVDAGesture.RightArrow, DeviceKeyCollection.FromID((int)DeviceKeys.RRight));
			
			relation.Add(NVDAGesture.Enter, DeviceKeyCollection.FromID((int)DeviceKeys.LSelect));
			relation.Add(NVDAGesture.Enter, DeviceKeyCollection.FromID((int)DeviceKeys.RSelect));

			// Here LT serves as a modifier: held with LLeft or LRight it scrolls the braille line,
			// so LT alone is not linked to scrollBack as it is in the other layout.
			relation.Add(NVDAGesture.braille_scrollBack, DeviceKeyCollection.FromID((int)DeviceKeys.LT, (int)DeviceKeys.LLeft));
			relation.Add(NVDAGesture.braille_scrollForward, DeviceKeyCollection.FromID((int)DeviceKeys.LT, (int)DeviceKeys.LRight));
			
			// The date and time and the two Windows key shortcuts are also two-key combinations
			// with LT, paired here with IAB1, IAB2 and IAB3.
			relation.Add(NVDAGesture.DateTime, DeviceKeyCollection.FromID((int)DeviceKeys.LT, (int)DeviceKeys.IAB1));
			relation.Add(NVDAGesture.Windows, DeviceKeyCollection.FromID((int)DeviceKeys.LT, (int)DeviceKeys.IAB2));
			relation.Add(NVDAGesture.WindowsD, DeviceKeyCollection.FromID((int)DeviceKeys.LT, (int)DeviceKeys.IAB3));
		}
    }
}
