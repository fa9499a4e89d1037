/*
 * Builds a nested spec tree for the main menu by overriding run from Gunpowder: describe and
 * context calls group named entries, beforeEach registers a delegate that loads the "menu" scene,
 * and each expectation finds a scene object by name.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Specs : Gunpowder
{
  override public void run()
  {
    describe("Pizza Eater", new Action(delegate() {
      describe("main menu", new Action(delegate() {
        beforeEach(new Action(delegate() { loadScene("menu"); }));

        // Only a description is passed here, with no delegate to run.
        it("plays the awesome intro music");
        // Passes a Func<Matcher> that returns toExist's result, while the hover entries pass an
        // Action and ignore what expect returns.
        it("shows a start game link", new Func<Matcher>(delegate() {
          return expect(find("Start Link")).toExist();
        }));
        it("shows a quit game link", new Func<Matcher>(delegate() {
          return expect(find("Quit Link")).toExist();
        }));

        context("hovering over the links", new Action(delegate() {
          it("adds a blue highlight to the start link", new Action(delegate() {
            Selector sel = find("Start Link");
            // The mouseEnter call comes before the colour check.
            sel.mouseEnter("Menu");
            expect(sel).toHaveColor(Color.blue);
          }));
          it("adds a blue highlight to the quit link", new Action(delegate() {
            Selector sel = find("Quit Link");
            sel.mouseEnter("Menu");
            expect(sel).toHaveColor(Color.blue);
          }));
        }));

        context("seleting start game", new Action(delegate() {
          it("starts the game");
        }));
        context("selecting quit game", new Action(delegate() {
          it("quits the game");
        }));
      }));
    }));
  }
}
