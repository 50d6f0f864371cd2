/*
 * Holds a tag, a descriptor and an optional date, and stores both strings upper-cased with the
 * invariant culture while rejecting null for them. CopyTo pushes all three values into another
 * instance through its setters, so the target's strings pass the same checks.
 */
using System;

namespace Velledex.EA.Communication
{
		public class HartInformationDto
		{
				private string descriptor;
				private string tag;

				#region constructors

				public HartInformationDto()
				{
						Init();
				}

				public HartInformationDto(string initTag, string initDescriptor, DateTime? dateTime)
				{
						Tag = initTag;
						Descriptor = initDescriptor;
						Date = dateTime;
				}
				private void Init()
				{
						// Only the parameterless constructor uses these defaults; the other
						// constructor keeps Date as passed, so it may be null.
						Date = new DateTime(1900, 1, 1);
						descriptor = "";
						tag = "";
				}
				#endregion

				#region properties

				public string Descriptor
				{
						get { return descriptor; }
						set
						{

								if (value == null)
								{
										throw new ArgumentNullException("value");
								}

								// A value that differs only in case from the stored upper-case
								// text, such as "abc" against "ABC", is skipped, with the same
								// result.
								if (Descriptor != value)
								{
										descriptor = value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
								}
						}
				}

				public DateTime? Date { get; set; }

				public string Tag
				{
						get { return tag; }
						set
						{
								if (value == null)
								{
										throw new ArgumentNullException("value");
								}

								if (Tag != value)
								{
										tag = value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
								}
						}
				}
				#endregion

				public void CopyTo(HartInformationDto info)
				{
						if (info == null)
						{
								throw new ArgumentNullException("info");
						}

						info.Date = Date;
						info.Descriptor = Descriptor;
						info.Tag = Tag;
				}
		}


}
