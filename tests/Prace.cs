using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, driven through the start's scenes and commands.</summary>
public class Prace : HraTest {
	[Fact]
	public void Intro_hraje_zvuk_a_nacte_menu () {
		string v = hraj("logo", "send logo zvuk", "show logo", "send logo menu");
		Assert.Contains("AudioSource enabled playing", v);
		Assert.EndsWith("scene menu", v.Trim());
	}
}
