using UnityEngine;

/// <summary>
/// Directions are numbered clockwise from UP = 1 to UPLEFT = 8; a component with no initializer
/// defaults to 0.
/// </summary>
public class PositionController : MonoBehaviour {
	//each direction has some way to get your movement vector
	public static int UP = 1;
	public static int UPRIGHT = 2;
	public static int RIGHT = 3;
	public static int DOWNRIGHT = 4;
	public static int DOWN = 5;
	public static int DOWNLEFT = 6;
	public static int LEFT = 7;
	public static int UPLEFT = 8;
    //the values for different X and Y components, so that we can build out the vector for a character to move
    public static int UP_X;
    public static int UPRIGHT_X = 1;
	public static int UPRIGHT_Y = 1;
	public static int RIGHT_X = 1;
	public static int DOWNRIGHT_X = 1;
	public static int DOWNRIGHT_Y = -1;
	public static int DOWN_Y = -1;
	public static int DOWNLEFT_X = -1;
	public static int DOWNLEFT_Y = -1;
	public static int LEFT_X = -1;
	public static int UPLEFT_X = -1;
	public static int UPLEFT_Y = 1;
    public static int RIGHT_Y;
    public static int DOWN_X;
    public static int LEFT_Y;
    public static int UP_Y = 1;

	//return a vector from the X and Y components of a direction
	public static Vector2 GetMovementVector(int direction){
		// Any direction outside 1 to 8 gives (0, 0).
		Vector2 vector = new Vector2(0, 0);
        if (direction == UP)
        {
            vector.x = UP_X;
            vector.y = UP_Y;
        } else if (direction == UPRIGHT)
        {
            vector.x = UPRIGHT_X;
            vector.y = UPRIGHT_Y;
        }
        else if (direction == RIGHT)
        {
            vector.x = RIGHT_X;
            vector.y = RIGHT_Y;
        }
        else if (direction == DOWNRIGHT)
        {
            vector.x = DOWNRIGHT_X;
            vector.y = DOWNRIGHT_Y;
        }
        else if (direction == DOWN)
        {
            vector.x = DOWN_X;
            vector.y = DOWN_Y;
        }
        else if (direction == DOWNLEFT)
        {
            vector.x = DOWNLEFT_X;
            vector.y = DOWNLEFT_Y;
        }
        else if (direction == LEFT)
        {
            vector.x = LEFT_X;
            vector.y = LEFT_Y;
        }
        else if (direction == UPLEFT)
        {
            vector.x = UPLEFT_X;
            vector.y = UPLEFT_Y;
        }

        return vector;
	}

	//returns whether a direction counts as behind the main direction
	public static bool IsBehind(int mainDirection, int otherDirection){
		int[] directions;

		//what directions count backwards from my direction
		switch (mainDirection) {
		case 1:
			directions = new int[] {LEFT, RIGHT, UP, UPLEFT, UPRIGHT};
			break;
		case 2:
			directions = new int[] {DOWNRIGHT, RIGHT, UPRIGHT, UP, UPLEFT};
			break;
		case 3:
			directions = new int[] {DOWN, DOWNRIGHT, RIGHT, UPRIGHT, UP};
			break;
		case 4:
			directions = new int[] {DOWNLEFT, DOWN, DOWNRIGHT, RIGHT, UPRIGHT};
			break;
		case 5:
			directions = new int[] {LEFT, RIGHT, DOWN, DOWNLEFT, DOWNRIGHT};
			break;
		case 6:
			directions = new int[] {UPLEFT, LEFT, DOWNLEFT, DOWN, DOWNRIGHT};
			break;
		case 7:
			directions = new int[] {UP, UPLEFT, LEFT, DOWNLEFT, DOWN};
			break;
		case 8:
			directions = new int[] {UPRIGHT, UP, UPLEFT, LEFT, DOWNLEFT};
			break;
		default:
			// Array of one 0: any unknown mainDirection returns true only when otherDirection is
			// 0.
			directions = new int[1];
			break;
		}

		if (System.Array.IndexOf (directions, otherDirection) != -1) {
			return true;
		}
		return false;
	}

	/*
	 * this is some janky stuff. basically we have a vector with X and Y components. If the vector has one component at 0 (long vertical or horizontal)
	 * then we know our direction immediately, cuz that's the only place you can go
	 */

	public static int GetPositionFromMovementVector(Vector2 movementVector){
		//if one of the values is 0, it necessarily follows only one direction
		if (movementVector.y == 0) {
			if (movementVector.x > 0) {
				return PositionController.RIGHT;
			}
			return PositionController.LEFT;
		}
		if (movementVector.x == 0) {
			if (movementVector.y > 0) {
				return PositionController.UP;
			}
			return PositionController.DOWN;
		}

		//otherwise, we can distinguish our direction from the signs of each value
		if (movementVector.x > 0 && movementVector.y > 0) {
			return PositionController.UPRIGHT;
		}
		if (movementVector.x > 0 && movementVector.y < 0) {
			return PositionController.DOWNRIGHT;
		}
		if (movementVector.x < 0 && movementVector.y < 0) {
			return PositionController.DOWNLEFT;
		}
		// Only x < 0 and y > 0 are left at this point.
		return PositionController.UPLEFT;

	}

	/// <summary>
	/// Checks strictly: a target level with me on the facing axis (equal x or y) does not count, so
	/// diagonals need both axes to differ.
	/// </summary>
	public static bool IsFacingPosition(Vector2 myPosition, int facingDirection, Vector2 targetPosition){

		if (facingDirection == PositionController.UP && myPosition.y < targetPosition.y) {
			return true;
		}
		if (facingDirection == PositionController.UPRIGHT && myPosition.y < targetPosition.y && myPosition.x < targetPosition.x) {
			return true;
		}
		if (facingDirection == PositionController.RIGHT && myPosition.x < targetPosition.x) {
			return true;
		}
		if (facingDirection == PositionController.DOWNRIGHT && myPosition.x < targetPosition.x && myPosition.y > targetPosition.y) {
			return true;
		}
		if (facingDirection == PositionController.DOWN && myPosition.y > targetPosition.y) {
			return true;
		}
		if (facingDirection == PositionController.DOWNLEFT && myPosition.y > targetPosition.y && myPosition.x > targetPosition.x) {
			return true;
		}
		if (facingDirection == PositionController.LEFT && myPosition.x > targetPosition.x) {
			return true;
		}
		if (facingDirection == PositionController.UPLEFT && myPosition.x > targetPosition.x && myPosition.y < targetPosition.y) {
			return true;
		}
		return false;
	}
}
