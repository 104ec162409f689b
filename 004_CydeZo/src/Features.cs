/*
 * Static fields hold process-wide feature settings with their defaults; any code can read or
 * reassign them at run time.
 */
namespace CydeZo
{
    class Features
    {
        public Features()
        {
            
        }
       public static Enums.EnmFeatureType FeatureMultiRunOnAComputer = Enums.EnmFeatureType.Allowed;
       public static Enums.EnmDesignButtonStyle FeatureDesignButton = Enums.EnmDesignButtonStyle.MaxFourButtons;
       public static Enums.EnmFeatureType FeatureNestedControls = Enums.EnmFeatureType.NotAllowed;
    }
}
