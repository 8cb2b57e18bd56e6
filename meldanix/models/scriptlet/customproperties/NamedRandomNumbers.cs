/*
 * Gives each name a random double in [0, 1) that is generated once and stored in Storage under
 * "NamedRandom:" plus the name, so later calls return the same number. One shared Random, seeded
 * lazily from a new GUID, is used under a lock.
 */
using System;
using System.Collections.Concurrent;

using meldanix.models.scriptlet.controller;

using PelviMex.Common;

using meldanix.helpers.externalinterfaces;
using System.Globalization;

namespace meldanix.models.scriptlet.customproperties
{
	public class NamedRandomNumbers
	{
		static private Object mutex_ = new System.Object();
		static private Random rng_ = null;

		public static double GetNamedRandomNumber( string name )
		{
			var componentName = "NamedRandom:" + name;
			var storedValue = Storage.GetValue( componentName );

			if( String.IsNullOrEmpty( storedValue ) )
			{
				var newValue = RandomNumber();
				storedValue = UtilityFunctions.ToJavaScriptString( newValue );

				Storage.WriteValue( componentName, storedValue );
			}

			// Parsing with en-US number format keeps the stored text reading the same whatever the
			// current culture.
			var cultureInfo = CultureInfo.CreateSpecificCulture( "en-US" );
			return Convert.ToDouble( storedValue, cultureInfo.NumberFormat );
		}

		static private double RandomNumber()
		{
			lock( mutex_ )
			{
				InitializeRNG();
				var returnInt = rng_.NextDouble();
				return returnInt;
			}
		}

		static private void InitializeRNG()
		{
			if( null == rng_ )
			{
				var newGuid = Guid.NewGuid();
				var newGuidbytes = newGuid.ToByteArray();

				// we really don't care what this number is, just want a new seed to reduce the chances of intersections
				uint newSeed = 0x0;
				// Folds the 16 GUID bytes into 32 bits: each step shifts a byte in and XORs the
				// byte shifted out into the low byte, so after b0..b3 the fifth byte b4 leaves b1
				// b2 b3 (b4^b0).
				foreach(var newGuidbyte in newGuidbytes)
				{
					uint temp = ( newSeed & 0xff000000 ) >> 24;
					newSeed <<= 8;
					newSeed |= newGuidbyte;
					newSeed ^= temp;
				}

				rng_ = new Random((int)newSeed);
			}

		}
	}
}
