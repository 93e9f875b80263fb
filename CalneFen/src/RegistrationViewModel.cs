namespace CalneFen
{
    /// <summary>
    /// The registration wizard's state: its step view models and how the wizard runs.
    /// </summary>
    public class RegistrationViewModel : ViewModelBase
    {
        /// <summary>
        /// True when a parent is already registered: the parent and address steps are skipped.
        /// </summary>
        public bool SecondWatch { get; set; }

        /// <summary>
        /// True for a watch that is already set up in a family: the watch setup steps are
        /// skipped and the wizard ends after submitting.
        /// </summary>
        public bool SkipWatchSetup { get; set; }

        public ScanningViewModel mScanDetails;
        public ParentDetailsViewModel mParentDetails;
        public ChildDetailsViewModel mChildDetails;
        public RegisterAddressViewModel mAddressDetails;

        public void SetViewModels(ScanningViewModel scanDetails, ChildDetailsViewModel childDetails)
        {
            mScanDetails = scanDetails;
            mChildDetails = childDetails;
        }

        public void SetViewModels(ScanningViewModel scanDetails, ParentDetailsViewModel parentDetails, ChildDetailsViewModel childDetails, RegisterAddressViewModel addressDetails)
        {
            SetViewModels(scanDetails, childDetails);
            mParentDetails = parentDetails;
            mAddressDetails = addressDetails;
        }
    }
}
