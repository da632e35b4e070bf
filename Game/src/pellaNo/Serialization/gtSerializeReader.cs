using UnityEngine;

using pellaNo.Manager;

namespace pellaNo.Serialization
{
    public abstract class gtSerializeReader
    {
        private int numSections;
        private int currSection;
        private int dataLoc;
        private int loadNameHash;

        public int NumSections
        {
            get { return  numSections;}
            set { numSections = value; }
        }

        public int CurrSection
        {
            get { return currSection; }
            set { currSection = value; }
        }

        public int DataLoc
        {
            get { return dataLoc; }
            set { dataLoc = value; }
        }

        public int LoadNameHash
        {
            get { return loadNameHash; }
            set { loadNameHash = value; }
        }

        public virtual bool HasSections()
        {
            return currSection < numSections;
        }

        public abstract void Destroy();

        /// <summary>
        /// Begin reads in all the data from the file. 
        /// </summary>
        /// <param name="saveFile">The serialization file in which to read.</param>
        /// <returns></returns>
        public abstract BlErrorCode Load(gtSaveFile saveFile);

        /// <summary>
        /// Get the next data section. The section data will be handed out otherwise null.
        /// HasSections must be true.
        /// </summary>
        /// <param name="section">The section data to be handed out to process.</param>
        /// <returns><see cref="BlErrorCode" /> Stating Functions status</returns>
        public abstract BlErrorCode NextSection(out gtSerializeSection section);
    }
}
