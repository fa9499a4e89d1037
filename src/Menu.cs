/*
 * Colors the object blue when the mouse pointer enters it.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
  override public void OnMouseEnter()
  {
    color = Color.blue;
  }
}
