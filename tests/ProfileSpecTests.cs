using System;
using Xunit;

public class ProfileSpecTests
{
	[Fact]
	public void ParsesNamesWithTheirNormalisedItems()
	{
		// Fields pair a name with a ';' list: " *.TXT " gives txt, ".md" gives md, and "*" is
		// dropped.
		ProfileSpec[] profiles = ProfileSpec.ParseProfiles("A| *.TXT ; .md;*|B|z");

		Assert.Equal(2, profiles.Length);
		Assert.Equal("A", profiles[0].GetName());
		Assert.Equal(new[] { "txt", "md" }, profiles[0].GetItems());
		Assert.Equal("B", profiles[1].GetName());
		Assert.Equal(new[] { "z" }, profiles[1].GetItems());
	}

	[Fact]
	public void RejectsBlankTextAnOddFieldCountAndABlankName()
	{
		Assert.Null(ProfileSpec.ParseProfiles(" "));
		Assert.Null(ProfileSpec.ParseProfiles("A|x|B"));
		// A blank name throws rather than giving null like the other bad inputs.
		Assert.Throws<ArgumentNullException>(() => ProfileSpec.ParseProfiles(" |x"));
	}
}
