// The example host that plays the engine's part: loads the menu, then runs one command a line from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main() {
		Host.Start();
		string line;
		while((line=Console.ReadLine())!=null) {
			try {
				Host.Execute(line);
				EngineHost.Step();
			}
			catch(Exception e) {
				Console.WriteLine("exception: "+e.GetBaseException());
			}
		}
	}
}
