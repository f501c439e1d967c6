/*
 * Static helpers for range tests, clamping ints and doubles, change-detecting assignment,
 * dispose-then-replace, loop bounds for forward or reverse walks, and rounded multiply-divide on
 * ints.
 */
using System;

namespace BELLERO
{
	public class Util
	{
		// [min, max]
		public static bool InRange( int index, int min, int max )
		{
			return index >= min && index <= max;
		}

		// [0, count)
		public static bool InRange( int index, int count )
		{
			return index >= 0 && index < count;
		}
	
		/// <summary>
		/// Clamps into [0, count); an empty range maps to 0, e.g. (5, 3) gives 2, (-1, 3) gives 0
		/// and (2, 0) gives 0.
		/// </summary>
		public static int BoundIndex( int index, int count )
		{
			if( index < 0 || count == 0 )
				return 0;
			else if( index >= count )
				return count - 1;

			return index;
		}
	
		public static void BoundIndex( ref int index, int count )
		{
			index = BoundIndex( index, count );
		}
	
		/// <summary>
		/// Checks min first, so when index is below min the result is min regardless of max.
		/// </summary>
		public static int Bound( int index, int min, int max )
		{
			if( index < min )
				return min;
			else if( index > max )
				return max;

			return index;
		}

		public static void Bound( ref int index, int min, int max )
		{
			if( index < min )
				index = min;
			else if( index > max )
				index = max;
		}

		// lower は下限
		public static void BoundLower( ref double value, double min )
		{
			if( value < min )
				value = min;
		}

		// lower は下限
		public static void BoundLower( ref int value, int min )
		{
			if( value < min )
				value = min;
		}

		// upper は上限
		public static void BoundUpper( ref double value, double max )
		{
			if( value > max )
				value = max;
		}

		// upper は上限
		public static void BoundUpper( ref int value, int max )
		{
			if( value > max )
				value = max;
		}
	
		public static bool Equals<T>( ref T value, T newValue ) where T : class
		{
			if( value == null )
				return newValue == null;
			else
				return value.Equals( newValue );
		}

		/// <summary>
		/// Returns true only when the stored reference was replaced; equality is decided by
		/// value.Equals, so an equal but distinct newValue is not stored.
		/// </summary>
		public static bool SetNotEq<T>( ref T value, T newValue ) where T : class
		{
			if( value == null )
			{
				if( newValue == null )
					return false;
				
				value = newValue;
				return true;
			}
			else if( value.Equals( newValue ) )
			{
				return false;
			}
			else
			{
				value = newValue;
				return true;
			}
		}

		/// <summary>
		/// Disposes the current value before storing newValue, so the caller hands ownership of
		/// newValue to this field.
		/// </summary>
		public static void DisposeSet<T>( ref T value, T newValue ) where T : IDisposable
		{
			if( value != null )
				value.Dispose();

			value = newValue;
		}
	
		/// <summary>
		/// Bounds suit a loop of the form i = begin; i != end; i += inc, e.g. count 3 gives 0, 3,
		/// +1 forward and 2, -1, -1 reversed; count 0 yields no steps either way.
		/// </summary>
		public static void CalcBeginEnd( out int begin, out int end, out int inc, int count, bool reverse )
		{
			if( reverse )
			{
				begin = count - 1;
				end = -1;
				inc = -1;
			}
			else
			{
				begin = 0;
				end = count;
				inc = 1;
			}
		}

		/// <summary>
		/// Same rule as SetNotEq but without the class constraint, so it also takes value types,
		/// where the null tests are simply false.
		/// </summary>
		public static bool CompareSet<T>( ref T x, T value )
		{
			if( x == null && value == null )
				return false;
			else if( x != null && x.Equals( value ) )
				return false;
			else
			{
				x = value;
				return true;
			}
		}
	
		public static int MulDivRound( int a, int b, int c )
		{
			// The product is formed in double so a * b cannot overflow int; adding 0.5 before the
			// cast rounds halves up, e.g. (7, 3, 2) gives 10.5 + 0.5 = 11.
			return (int)((a * (double)b / c) + 0.5);
		}
	}
}
