using System;
using System.Globalization;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// Takes the responsibility for checking the revision value, if it exists. Fundamentally, revision
	/// numbers are compared as Strings, hence, if only a major number is specified for the ECC device
	/// then any revision 'at least' that level that also specifies a minor number is accepted.
	/// </summary>
	/// <remarks>
	/// A revision spec must consist of a revision letter followed by a '.' followed by a 
	/// Major Number. After the Major number there is an optional '.' followed by the Minor number.
	/// </remarks>
	public class RevisionSpec
	{
		// fields
		private String m_strRevisonLetter;
		/// <summary>
		/// -1 marks a part that is missing or not a number. IsGreater treats it as lower than any
		/// parsed value.
		/// </summary>
		private Int32 m_nMajorNumber;
		private Int32 m_nMinorNumber;
		private String m_strAppendix;

		public String RevisionLetter
		{
			get { return m_strRevisonLetter; }
			set { m_strRevisonLetter = value; }
		}

		public Int32 MajorVersionNumber
		{
			get { return m_nMajorNumber; }
			set { m_nMajorNumber = value; }
		}

		public Int32 MinorNumber
		{
			get { return m_nMinorNumber; }
			set { m_nMinorNumber = value; }
		}

		public String Appendix
		{
			get { return m_strAppendix; }
			set { m_strAppendix = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public RevisionSpec(String strRevision)
		{
			m_strRevisonLetter = null;
			m_nMajorNumber = -1;
			m_nMinorNumber = -1;
			m_strAppendix = null;

			if ( !String.IsNullOrEmpty(strRevision) )
			{
				// Splitting into at most 4 parts keeps everything after the third dot in the
				// appendix. For example, "A.01.02.03.04" gives letter "A", major 1, minor 2 and
				// appendix "03.04".
				String[] anRevisionNumbers = strRevision.Split(new char[]{'.'}, 4);
				if ( anRevisionNumbers.Length >= 1 )
					m_strRevisonLetter = anRevisionNumbers[0];

				Int32 nTempResult = -1;
				if ( anRevisionNumbers.Length >= 2 )
				{
					if ( Int32.TryParse(anRevisionNumbers[1], 
						NumberStyles.Integer, null, 
						out nTempResult)
						)
					{
						m_nMajorNumber = nTempResult;
					}
				}

				if ( anRevisionNumbers.Length >= 3 )
				{
					if ( Int32.TryParse(anRevisionNumbers[2], 
						NumberStyles.Integer, null, 
						out nTempResult)
						)
						m_nMinorNumber = nTempResult;
				}

				if ( anRevisionNumbers.Length >= 4 )
					m_strAppendix = anRevisionNumbers[3];
			}
		}


		/// <summary>
		/// This test is strictly greater than, so equal revisions return false. Letters are
		/// compared case-insensitively, then major, then minor. For example, "B.1" is greater than
		/// "A.9.9", and "A.2.1" is greater than "A.2", but "A.2" is not greater than "A.2.1".
		/// </summary>
		public bool IsGreater( RevisionSpec rsToCompare )
		{
			// If the local Revision Letter is null, return false.
			if ( m_strRevisonLetter == null )
				return false;
			// If the  Revision Letter to compare is null retun true.
			if ( rsToCompare.m_strRevisonLetter == null )
				return true;
			// Compare the Revision Letters.
			int intCompare = String.Compare(m_strRevisonLetter, rsToCompare.m_strRevisonLetter, StringComparison.InvariantCultureIgnoreCase);
			if ( intCompare < 0 )
				return false;
			else if ( intCompare > 0 )
				return true;
			// If the CurrentMajor Number is <0 retun false.
			if ( m_nMajorNumber < 0 )
				return false;
			if ( m_nMajorNumber < rsToCompare.m_nMajorNumber )
				return false;
			else if ( m_nMajorNumber > rsToCompare.m_nMajorNumber )
				return true;
			//If the CurrentMinor Number is <0 retun false.
			if ( m_nMinorNumber < 0 )
				return false;			
			if ( m_nMinorNumber < rsToCompare.m_nMinorNumber )
				return false;
			else if ( m_nMinorNumber > rsToCompare.m_nMinorNumber )
				return true;
			// return false.
			return false;
		}

		/// <summary>
		/// A null or empty string gives a null letter, so any revision that has a letter counts as
		/// greater.
		/// </summary>
		public bool IsGreater( String strToCompare )
		{
			return ( IsGreater(new RevisionSpec(strToCompare)) );
		}

	}
}
