using System;

/// <summary>The start of the game: dotnet run --project example [-- SCENE], then one command a line on standard input.</summary>
public static class Program {
	public static void Main (string[] args) {
		Hra.nacti(args.Length > 0 ? args[0] : "logo");
		string radek;
		while (!Hra.konec && (radek = Console.ReadLine()) != null)
			Hra.prikaz(radek);
	}
}
