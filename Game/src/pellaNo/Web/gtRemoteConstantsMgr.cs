/*
 * Holds server-supplied constants by name, each stored as a typed object for one of four value
 * kinds. Constants are added through the AddRemoteConst overloads and read through the matching
 * RemoteConstVal overloads, which return the caller's default when the name is absent. The
 * argument type picks the overload, and the overload decides which typed class is stored or
 * expected, so a constant has to be read with the same kind it was added with. Reset empties the
 * store before a fresh set is loaded.
 */
using System.Collections.Generic;
using pellaNo.Manager;
using UnityEngine;
using System;

namespace pellaNo.Web
{
    public class gtRemoteConstantsMgr
    {

        /// <summary>
        /// Tags which subclass a constant belongs to; Float values are stored as double.
        /// </summary>
        public enum EConstType {
            None,
            String,
            UInt,
            Int,
            Float
        }

        public class gtRemoteConst
        {
            protected string _name;
            protected EConstType _type;
            
            /// <summary>
            /// Sets the type to None; each subclass constructor then overwrites it with its own
            /// kind.
            /// </summary>
            public gtRemoteConst(string constNam)
            {
                _name = constNam;
                _type = EConstType.None;
            }

            public EConstType type
            {
                get { return _type; }
            }
            
            public string name
            {
                get { return _name; }
            }
        }

        public class gtRemoteStringConst : gtRemoteConst
        {
            private string _val;
            
            public gtRemoteStringConst(string constName, string constVal) 
                : base(constName)
            {
                _type = EConstType.String;
                _val = constVal;
            }
            
            public string value { get { return _val; } }
        }

        public class gtRemoteUIntConst : gtRemoteConst
        {
            private uint _val;
            
            public gtRemoteUIntConst(string constName, uint constVal)
                :base(constName)
            {
                _type = EConstType.UInt;
                _val = constVal;
            }
            
            public uint value { get { return _val; } }
        }
        
        public class gtRemoteIntConst : gtRemoteConst
        {
            private int _val;
            
            public gtRemoteIntConst(string constName, int constVal)
                :base(constName)
            {
                _type = EConstType.Int;
                _val = constVal;
            }
            
            public int value { get { return _val; } }
        }

        public class gtRemoteFloatConst : gtRemoteConst
        {
            private double _val;
            
            public gtRemoteFloatConst(string constName, double constVal)
                :base(constName)
            {
                _type = EConstType.Float;
                _val = constVal;
            }
            
            public double value { get { return _val; } }
        }

        /// <summary>
        /// Keyed by constant name; 128 is only the starting capacity.
        /// </summary>
        private Dictionary<string, gtRemoteConst> m_consts;

        public gtRemoteConstantsMgr()
        {
            m_consts = new Dictionary<string, gtRemoteConst>(128);
        }

        /// <summary>
        /// After a reset every lookup returns its default until constants are added again.
        /// </summary>
        public void Reset()
        {
            m_consts.Clear();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the name is already present, so each name
        /// can be added only once between resets.
        /// </summary>
        public void AddRemoteConst(string name, int val)
        {

            m_consts.Add(name, new gtRemoteIntConst(name, val));
        }

        public void AddRemoteConst(string name, uint val)
        {
            
            m_consts.Add(name, new gtRemoteUIntConst(name, val));
        }

        public void AddRemoteConst(string name, string val)
        {
            
            m_consts.Add(name, new gtRemoteStringConst(name, val));
        }

        public void AddRemoteConst(string name, double val)
        {
            
            m_consts.Add(name, new gtRemoteFloatConst(name, val));
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the name was stored as another kind. For
        /// example, a constant added as uint 5 and read with RemoteConstVal("x", 0) fails, because
        /// the int default selects this overload.
        /// </summary>
        public int RemoteConstVal(string name, int defaultVal)
        {

            if (m_consts.ContainsKey(name)) {
                return ((gtRemoteIntConst)m_consts[name]).value;
            }
            
            return defaultVal;
        }
        
        public uint RemoteConstVal(string name, uint defaultVal)
        {
            
            if (m_consts.ContainsKey(name)) {
                return ((gtRemoteUIntConst)m_consts[name]).value;
            }
            
            return defaultVal;
        }

        /// <summary>
        /// A default such as 1.0 selects this overload; a float such as 1f also converts to double
        /// and ends up here.
        /// </summary>
        public double RemoteConstVal(string name, double defaultVal)
        {
            
            if (m_consts.ContainsKey(name)) {
                return ((gtRemoteFloatConst)m_consts[name]).value;
            }
            
            return defaultVal;
        }
        
        public string RemoteConstVal(string name, string defaultVal)
        {
            
            if (m_consts.ContainsKey(name)) {
                return ((gtRemoteStringConst)m_consts[name]).value;
            }
            
            return defaultVal;
        }
    }



}
