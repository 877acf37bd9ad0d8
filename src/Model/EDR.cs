namespace BelneLia.EDR
{
     class EDRVersionInfo
     {
         public const string CompanyName = "Example Engineering Ltd.";
         public const string LegalTrademark = "BelneLia is a registered trademark of Example Engineering Ltd.";
         public const string LegalCopyright = "Copyright © Example Engineering Ltd. 2008-2020";
         public const string ProductName = "Exchanger Design & Rating";
         public const string VisibleVersionName = "V12";
         /// <summary>
         /// These numeric years are not derived from LegalCopyright, so the two must be kept
         /// matching by hand.
         /// </summary>
         public const short  CopyrightFrom = 2008;
         public const short  CopyrightTo = 2020;
         public const string FileVersion = "38.0.0.380";
         public const string registryKeyPath = "Software\\BelneLia\\B-JAC\\13.2";
         public const string InternalVersion = "38.0";
     }
}
