/*
 * Expands synonym groups into searches in two stages. GenerateCombi builds ordered tuples of group
 * indexes of length wordCount, drops tuples that repeat a group, then filters by mode: All keeps
 * every tuple, First puts each selected group in front of tuples one shorter, and Contain keeps
 * tuples holding any selected group. Generate then turns each tuple into the Cartesian product of
 * its groups' words, keeping tuple order within each search, and appends everything to one
 * Searches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BELLERO;

namespace KeywordTool
{
	class SearchGenerator
	{
		public Searches Generate( GenerateType type, Synonyms synonyms, int wordCount )
		{
			List<List<int>> combi = GenerateCombi( type, synonyms, wordCount );
			Searches searches = new Searches();
			
			foreach( List<int> indexes in combi )
			{
				searches.AddRange( Generate( synonyms, indexes ).ToArray() );
			}
		
			return searches;
		}
	
		/// <summary>
		/// Example: groups 0 = {a1, a2} and 1 = {b1} with indexes [0, 1] give [a1, b1] and [a2,
		/// b1]; an empty index list gives no searches.
		/// </summary>
		public Searches Generate( Synonyms synonyms, List<int> indexes )
		{
			Searches searches = new Searches();
		
			if( indexes.Count <= 0 )
				return searches;
		
			foreach( string word in synonyms[indexes[0]].Words )
			{
				Search search = new Search();
				search.Words.Add( word );
				searches.Add( search );
			}
		
			for( int i = 1; i < indexes.Count; i++ )
			{
				searches = Generate( searches, synonyms[indexes[i]] );
			}
		
			return searches;
		}
	
		/// <summary>
		/// Each input search is cloned once per word, so the result has searches.Count times
		/// synonym.Words.Count entries, and a group with no words empties the result.
		/// </summary>
		public Searches Generate( Searches searches, Synonym synonym )
		{
			Searches newSearches = new Searches();
		
			foreach( Search search in searches )
			{
				foreach( string word in synonym.Words )
				{
					Search newSearch = search.Clone();
					newSearch.Words.Add( word );
					newSearches.Add( newSearch );
				}
			}
		
			return newSearches;
		}

		public List<List<int>> GenerateCombi( GenerateType type, Synonyms synonyms, int wordCount )
		{
			int indexCount = synonyms.Count;
			List<List<int>> combi = null;
			
			if( type == GenerateType.All )
			{
				combi = GenerateCombi( indexCount, wordCount );
				RemoveNonUnique( combi );
				return combi;
			}
			
			List<int> indexes = new List<int>();
			
			// Selected group indexes are collected in ascending order; they drive the First and
			// Contain modes.
			for( int i = 0; i < indexCount; i++ )
			{
				if( synonyms[i].IsSelected )
					indexes.Add( i );
			}
			
			if( type == GenerateType.First )
			{
				// With wordCount 1 this asks for tuples of length 0, giving one empty tuple, so
				// First then yields each selected index on its own.
				combi = GenerateCombi( indexCount, wordCount - 1 );
				RemoveNonUnique( combi );
				combi = GenerateCombi( indexes, combi );
				RemoveNonUnique( combi );
				
				return combi;
			}
			else if( type == GenerateType.Contain )
			{
				combi = GenerateCombi( indexCount, wordCount );
				RemoveNonUnique( combi );
				RemoveNonContain( combi, indexes );
				
				return combi;
			}
			else
				throw new Exception( Properties.Resources.StringErrInvalidGenerateType );
		}
		
		// GenerateCombi( indexCount:3, wordCount:2 )
		// { [0, 0], [0, 1], [0, 2], [1, 0], [1, 1], [1, 2], [2, 0], [2, 1], [2, 2] }
		public List<List<int>> GenerateCombi( int indexCount, int wordCount )
		{
			// The size check comes before allocation, e.g. 10 groups with 10 words is 1e10 tuples,
			// above int.MaxValue, so it throws.
			double lengthDouble = Math.Pow( indexCount, wordCount );

			if( lengthDouble > int.MaxValue )
				throw new Exception( Properties.Resources.StringErrGenTooMatchConmbi );
		
			int length = (int)lengthDouble; // length == indexCount ** wordCount

			List<List<int>> combi = new List<List<int>>();
		
			for( int i = 0; i < length; i++ )
			{
				List<int> indexes = new List<int>();
				
				for( int j = 0; j < wordCount; j++ )
					indexes.Add( 0 );
				
				combi.Add( indexes );
			}
		
			// divide equals indexCount raised to i, so position wordCount-1-i gets base-indexCount
			// digit i of j; with indexCount 3, j = 5 becomes [1, 2]. With zero groups length is 0
			// and nothing is filled.
			int divide = 1; // 1, 3, 9
		
			for( int i = 0; i < wordCount; i++ )
			{
				for( int j = 0; j < length; j++ )
				{
					combi[j][wordCount - 1 - i] = j / divide % indexCount;
				}
			
				divide *= indexCount;
			}
		
			return combi;
		}

		public List<List<int>> GenerateCombi( List<int> indexes, List<List<int>> combi )
		{
			// Output is grouped by prefix index; a prefix that also appears in the tail makes a
			// repeat, which the caller removes with RemoveNonUnique.
			List<List<int>> newCombi = new List<List<int>>();
		
			foreach( int index in indexes )
			{
				foreach( List<int> c in combi )
				{
					List<int> ci = new List<int>();
					ci.Add( index );
					ci.AddRange( c.ToArray() );
				
					newCombi.Add( ci );
				}
			}
		
			return newCombi;
		}

		/// <summary>
		/// Compares every pair, so the cost grows with the square of the tuple length; tuples of
		/// zero or one index count as unique.
		/// </summary>
		public bool IsUnique( List<int> indexes )
		{
			if( indexes.Count <= 1 )
				return true;
		
			int n = indexes.Count;
			int i;
			int j;
		
			for( i = 0; i < (n - 1); i++ )
			for( j = (i + 1); j < n; j++ )
			if( indexes[i] == indexes[j] )
				return false;

			return true;
		}
	
		/// <summary>
		/// i advances only when the tuple is kept, because RemoveAt shifts the following tuples
		/// down into slot i.
		/// </summary>
		public void RemoveNonUnique( List<List<int>> combi )
		{
			int i = 0;
		
			while( i < combi.Count )
			{
				if( ! IsUnique( combi[i] ) )
				{
					combi.RemoveAt( i );
				}
				else
					i++;
			}
		}
	
		// subject に indexes のいずれかが含まれるか
		public bool Contains( List<int> subject, List<int> indexes )
		{
			foreach( int index in indexes )
			{
				if( subject.Contains( index ) )
					return true;
			}
		
			return false;
		}
	
		// indexes のいずれかを含む組以外を削除
		public void RemoveNonContain( List<List<int>> combi, List<int> indexes )
		{
			int i = 0;
		
			while( i < combi.Count )
			{
				if( ! Contains( combi[i], indexes ) )
				{
					combi.RemoveAt( i );
				}
				else
					i++;
			}
		}

		/// <summary>
		/// Writes a separator line, then one comma-separated line per tuple, e.g. [1, 2] becomes
		/// "1, 2".
		/// </summary>
		public void LogCombi( List<List<int>> combi )
		{
			Log.Puts( "-----------------------------------" );

			foreach( List<int> indexes in combi )
			{
				StringBuilder indexesStr = new StringBuilder();
				
				for( int i = 0; i < indexes.Count; i++ )
				{
					if( i > 0 )
						indexesStr.Append( ", " );
				
					indexesStr.Append( indexes[i] );
				}

				Log.Puts( indexesStr.ToString() );
			}
		}
	}
}
