using System;
using Galrora.CloudPad.TransferObjects;

namespace Galrora.CloudPad.NoteManagers
{
    /// <summary>
    /// Base class for notes manager classes and their related data that
    /// manage persistence via TransferBase objects.  Provides support for
    /// ICloneable through an abstract clone() method and captures the last
    /// change date and the data-created date.  MarkChanged(),
    /// PopulateBaseTransferData() complete the behaviors.  Saving and loading
    /// against the last-change timestamp is expected to be handled by the
    /// target class.
    /// </summary>
    public abstract class PersistBase : ICloneable
    {
        /// <summary>
        /// Default constructor simply sets DateCreated and DateLastChange
        /// to the current date and time.
        /// </summary>
        public PersistBase()
        {
            // Local time is used, so the saved dates follow the machine's time zone.
            DateCreated = DateTime.Now;
            DateLastChange = DateCreated;
        }

        /// <summary>
        /// Instantiate with the specified transfer object.
        /// DateCreated set to the specified TransferObject DateCreated
        /// or DateTime.Now if not present; DateLastChange set to the
        /// specified TransferObject DateLastChange or DateCreated
        /// if not present.
        /// </summary>
        public PersistBase(TransferBase transferObject)
        {
            // A transfer object with no dates gets the load time for both, so an old file counts
            // as created when it was read.
            DateCreated = transferObject.DateCreated ?? DateTime.Now;
            // The fallback uses DateCreated, which was resolved on the line above, so this order
            // must stay.
            DateLastChange = transferObject.DateLastChange ?? DateCreated;
        }

        /// <summary>
        /// Required for ICloneable implementation; must generate
        /// a deep copy of the object.
        /// </summary>
        /// <returns></returns>
        public abstract object Clone();

        /// <summary>
        /// When the object's data was created.
        /// </summary>
        public DateTime DateCreated { get; private set; }

        /// <summary>
        /// When the note was last changed, as reflected in the
        /// underlying raw data.
        /// </summary>
        public DateTime DateLastChange { get; private set; }

        /// <summary>
        /// Mark that data has been change and is in need of saving.
        /// </summary>
        public void MarkChanged()
        {
            // Only DateLastChange moves; DateCreated is fixed once the object is built.
            DateLastChange = DateTime.Now;
        }

        /// <summary>
        /// Populates transfer data object with the user-business related
        /// XML serialization data.  Caller MUST pass in a TransferObject base class
        /// to sync up with the persist base class and SHOULD call with a
        /// concrete transfer type (such as NoteTransferObject) to gather all
        /// of the persistent state.
        /// </summary>
        protected void PopulateBaseTransferData(TransferBase transferObject)
        {
            // Derived classes call this to copy the two dates into their concrete transfer object
            // before saving.
            transferObject.DateCreated = DateCreated;
            transferObject.DateLastChange = DateLastChange;
        }
    }
}
