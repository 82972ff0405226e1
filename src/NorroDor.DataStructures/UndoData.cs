using System;
using System.Collections;

namespace NorroDor.DataStructures
{
    /// <summary>
    /// Undo Collection
    /// </summary>
    public class UndoData : CollectionBase
    {
        /// <summary>
        /// At most this many steps are kept; adding beyond it drops the oldest.
        /// </summary>
        const int MAX_UNDO_STEPS = 100;

        public int UndoActionIndex = -1;

        public UndoStep this[int index]  
        {
            get 
            { 
                return (UndoStep)List[index];
            }
            set
            { 	
                List[index] = value;
            }
        }

        /// <summary>
        /// Steps after UndoActionIndex are redo steps, and adding a new step discards them. Removal
        /// runs from the end, so lower indices stay valid.
        /// </summary>
        public void Add(UndoStep aUndoStep)
        {
            // Remove redo steps
            for(int i=MAX_UNDO_STEPS-1;i>=0;i--)
            {
                if ((i > this.UndoActionIndex)&&(i <= this.Count-1))
                {
                    RemoveAt(i);
                }
            }
            List.Add(aUndoStep); 

            // remove undo steps
            if (this.Count > MAX_UNDO_STEPS)
            {
                // Drops the oldest step, so the list holds at most MAX_UNDO_STEPS.
                Remove(0);
            }
            this.UndoActionIndex = this.Count-1;
        }

        public void Remove(int index)
        {
            if ((index > this.Count-1)||(index<0))
            {
                throw new Exception("UndoStep.Remove. Index out of bounds");
            }
            List.RemoveAt(index);
        }

        public void Reset()
        {
            this.Clear();
            this.UndoActionIndex = -1;
        }
    }

    /// <summary>
    /// A complete Undo step consists of the state of Normal Mode (contained in aMainData member) and mode settings (the other members) 
    /// </summary>
    public class UndoStep
    {
        public MainData mainData;

        public UndoStep(MainData aMainData)
        {
            // The step is filled into its own MainData instance rather than holding the caller's
            // object.
            mainData = new MainData();
            MainData.Copy(aMainData, mainData);
        }
    }
}
