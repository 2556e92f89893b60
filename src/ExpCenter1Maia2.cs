/*
 * Another NPCMovement subclass with an empty body, so it behaves exactly as its base.
 */
using UnityEngine;

public class ExpCenter1Maia2 : NPCMovement {

}
