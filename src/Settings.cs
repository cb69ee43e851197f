/*
 * Wraps one shared Hashtable of configuration values, which must be assigned before any accessor
 * runs, with accessors that cast or convert a stored value to the wanted type.
 */
using System;
using System.Collections;

namespace QuickSword
{
	/// <summary>
	/// Global configuration values with typed accessors.
	/// </summary>
	static class Settings
	{
		#region Public Variables and Properties

		public static Hashtable config;

		#endregion

		#region Helper Functions

		/// <summary>
		/// A missing key yields null from the Hashtable, so this throws NullReferenceException.
		/// </summary>
		public static string GetString( string aKey )
		{
			return config[ aKey ].ToString();
		}//func

		public static int GetInt( string aKey )
		{
			// Converts through Int16, so a value outside -32768 to 32767 throws OverflowException;
			// GetInt32 takes the full int range.
			return Convert.ToInt16( config[ aKey ] );
		}//func

		public static int GetInt32( string aKey )
		{
			return Convert.ToInt32( config[ aKey ] );
		}//func

		/// <summary>
		/// These casts throw InvalidCastException when the stored type differs, and return null for
		/// a missing key.
		/// </summary>
		public static Array GetArray( string aKey )
		{
			return ( Array ) config[ aKey ] ; 
		}//func

		public static string[] GetStringArray( string aKey )
		{
			return ( string[] ) config[ aKey ] ; 
		}//func

		public static int[] GetIntArray( string aKey )
		{
			return ( int[] ) config[ aKey ] ; 
		}//func
		
		public static ArrayList GetArrayList( string aKey )
		{
			return ( ArrayList ) config[ aKey ] ; 
		}//func

		public static Hashtable GetHashtable( string aKey )
		{
			return ( Hashtable ) config[ aKey ] ; 
		}//func

        public static bool GetBool(string aKey)
        {
            return (bool)config[aKey];
        }//func
		#endregion

	}//class
}//namespace
