using System;
using UnityEngine;

// Plays Unity's part: the "menu" scene holds the two links.
Application.levels["menu"] = new Action(delegate() {
  Application.scene.Add(new Menu { name = "Start Link" });
  Application.scene.Add(new Menu { name = "Quit Link" });
});
return new Specs().Start();
