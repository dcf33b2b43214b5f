/*
 * Declares an enumeration where Complete means no address part is missing.
 */
namespace TORDEREL.Factoring.FS.ObleZo.Presentation
{ 
     public enum DebitorMissingAdressValue
     {
         //Wenn nix fehlt
         Complete,
         //Name fehlt
         Name,
         Straße,
        Plz,
         Ort,
     }
       
   }
