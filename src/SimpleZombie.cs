using UnityEngine;
using MoreMountains.Tools;
using MoreMountains.CorgiEngine;

/// <summary>
/// Add this component to an enemy and it'll move horizontally, changing direction when hitting a wall.
/// You can also make it so the enemy avoids falling in holes.
/// </summary>
public class SimpleZombie : MonoBehaviour 
{
	// private stuff
	protected CorgiController _controller;
	protected Animator _animator;
	protected Vector2 _direction;

	// public stuff
	public bool AvoidFalling;
	public float Speed;
	public Vector3 HoleDetectionOffset=new Vector3(0,0,0);
	public float HoleDetectionRaycastLength=1f;
	public bool GoesRightInitially=true;

	// startup
	public virtual void Start()
	{
		_controller=GetComponent<CorgiController>();
		_direction=GoesRightInitially ? Vector2.right : -Vector2.right;

		if(GetComponent<Animator>()!=null)
		{
			_animator=GetComponent<Animator>();
		}
		
	}

	// update
	public virtual void Update()
	{		
		// Sets the horizontal force every frame, so Speed is the patrol speed in units per second
		// and a Speed of zero stands the enemy still.
		_controller.SetHorizontalForce( _direction.x * Speed );

		CheckForWalls();

		if (AvoidFalling)
		{
			CheckForHoles();
		}
	}

	// detects holes underground and changes direction if it finds any
	protected virtual void CheckForHoles()
	{		
		// The ray starts just past the leading edge: half the collider width plus
		// HoleDetectionOffset.x ahead, and half the scale height down. For a width of 1 and offset
		// 0.2 that is 0.7 units ahead.
		Vector2 holeDetectionRaycastOrigin = new Vector2(transform.position.x + _direction.x*(HoleDetectionOffset.x+Mathf.Abs(GetComponent<BoxCollider2D>().bounds.size.x)/2),
			transform.position.y+HoleDetectionOffset.y-transform.localScale.y/2);

		RaycastHit2D hitGround=MMDebug.RayCast(holeDetectionRaycastOrigin,Vector2.down,HoleDetectionRaycastLength,1 << LayerMask.NameToLayer("Platforms"),Color.yellow,true);
		RaycastHit2D hitOneWayPlatform=MMDebug.RayCast(holeDetectionRaycastOrigin,Vector2.down,HoleDetectionRaycastLength,1 << LayerMask.NameToLayer("OneWayPlatforms"),Color.yellow,true);
		
		// Turns only when neither solid nor one-way platforms lie below the leading edge, so
		// walking onto either kind counts as ground.
		if ( !hitGround && !hitOneWayPlatform )
		{
			ChangeDirection();
		}		
	}

	// interacts with walls
	protected virtual void CheckForWalls()
	{
		// we check that the movement isn't nul, otherwise there will be turn flickering when blocked on one side (turn left, move 0, turn right, etc)
		if ((_direction.x < 0 && _controller.State.IsCollidingLeft) 
			|| (_direction.x > 0 && _controller.State.IsCollidingRight))
		{
			ChangeDirection();
		}
	}

	// changes the direction of the patrolling enemy
	protected virtual void ChangeDirection()
	{
		_direction=-_direction;
        // Flipping the x scale keeps the sprite facing the new direction; the hole probe also
        // reads the scale, so both must stay in step.
        transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
    }
}
