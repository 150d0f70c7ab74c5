/*
 * Represents one editable note in memory and converts it to and from the TransferNote shape used
 * for storage, also exposing its summary fields through INoteSummary. Null fields in a loaded
 * transfer object become empty strings, an empty tag set or PriorityLevelEnum.None, so a note read
 * from an incomplete file still has usable values. Clone makes a copy by round-tripping through
 * GetTransferObject.
 */
using System;
using Galrora.CloudPad.TransferObjects;

namespace Galrora.CloudPad.NoteManagers
{
    public class Note : PersistBase, INoteSummary
    {
        public const string ErrorMsg_CantChangeId = "Can't change Id for existing note";
        private int           _id;
        #region Object Lifecycle
        // --------------------------------------------------------------------------
        public Note()
            : base()
        {
            // Id 0 means the note has not been stored yet; SaveNote assigns a real id when it sees
            // 0.
            Id     = 0;
            Title  = "";
            Text   = "";
            Tags = new Tags();
            PriorityLevel = PriorityLevelEnum.None;
        }
        // --------------------------------------------------------------------------
        public Note(TransferNote transferObject)
            : base(transferObject)
        {
            // A missing Id falls back to 0, which leaves the note unassigned.
            this.Id = transferObject.Id ?? 0;
            this.Title = transferObject.Title ?? "";
            this.Text  = transferObject.Text  ?? "";
            this.Tags  = new Tags(transferObject.Tags);
            this.PriorityLevel 
                       = transferObject.PriorityLevel ?? PriorityLevelEnum.None;
        }
        #endregion
        #region Public methods
        // --------------------------------------------------------------------------
        public int Id
        {
            get { return _id; }
            set {
                // Write-once: once the id is nonzero, setting any value, even the same one,
                // throws. While the id is 0, any value is accepted.
                if (_id != 0)
                {
                    throw new System.ArgumentException(ErrorMsg_CantChangeId);
                }
                _id = value;
            }
        }
        // --------------------------------------------------------------------------
        public string Title { get; set; }
        // --------------------------------------------------------------------------
        public string Text { get; set; }
        // --------------------------------------------------------------------------
        public Tags Tags { get; private set; }
        // --------------------------------------------------------------------------
        public PriorityLevelEnum PriorityLevel { get; set; }
        // --------------------------------------------------------------------------
        public TransferNote GetTransferObject()
        {
            TransferNote transferObject = new TransferNote();
            // Base persistence fields are filled in first, then the note's own fields.
            PopulateBaseTransferData(transferObject);
            transferObject.Id = this.Id;
            transferObject.Title = this.Title;
            transferObject.Text = this.Text;
            // Tags are written as a plain array, which TransferNote serialises as a Tags element
            // with one Tag child per entry.
            transferObject.Tags = this.Tags.ToArray();
            transferObject.PriorityLevel = this.PriorityLevel;
            return transferObject;
        }
        #endregion
        #region Overrides
        // --------------------------------------------------------------------------
        public override object Clone()
        {
            // The copy keeps the same Id, because the transfer constructor sets it on a fresh note
            // whose id is still 0, so the write-once rule is not triggered.
            return new Note(GetTransferObject());
        }
        #endregion
        #region INoteSummary Implementation
        // --------------------------------------------------------------------------
        int INoteSummary.Id
        {
            get { return Id; }
        }
        // --------------------------------------------------------------------------
        string INoteSummary.Title
        {
            get { return Title; }
        }
        // --------------------------------------------------------------------------
        string[] INoteSummary.Tags
        {
            // Returns an array built from the Tags collection, not the collection itself.
            get { return this.Tags.ToArray(); }
        }
        // --------------------------------------------------------------------------
        PriorityLevelEnum INoteSummary.PriorityLevel
        {
            get { return this.PriorityLevel; }
        }
        #endregion
    }
}
