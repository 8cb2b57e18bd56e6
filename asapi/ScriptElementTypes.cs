/*
 * Two enums give integer identifiers for kinds of script element and kinds of script system
 * object, each with a count member.
 */
namespace asapi {
   public enum ScriptElementType {
      CLASS_SCRIPTELEMENT_ID = 0, 
      CLASS_XMLSCRIPT_ID = 1, 
      CLASS_TESTSET_ID = 2, 
      CLASS_TESTMATCH_ID = 3, 
      CLASS_EXCLUDETESTMATCH_ID = 4, 
      CLASS_DEVICEMATCH_ID = 5, 
      CLASS_PROPERTYMATCH_ID = 6, 
      /// <summary>
      /// Value 7 equals the number of identifiers 0 through 6 before it; CLASS_BENCHMARKMATCH_ID
      /// takes 8, past this count.
      /// </summary>
      CLASS_SCRIPTELEMENT_COUNT = 7, 
      CLASS_BENCHMARKMATCH_ID = 8
   }

   public enum ScriptSystemObjectType {
      CLASS_SCRIPTSYSTEMOBJECT_ID = 0, 
      CLASS_DEVICETOTEST_ID = 1, 
      CLASS_TESTTORUN_ID = 2, 
      CLASS_BENCHMARKTORUN_ID = 3, 
      /// <summary>
      /// Value 4 equals the number of identifiers before it, 0 through 3.
      /// </summary>
      CLASS_SCRIPTSYSTEMOBJECT_COUNT = 4
   }
}
