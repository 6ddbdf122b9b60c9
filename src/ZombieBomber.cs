using UnityEngine;

public class ZombieBomber : MonoBehaviour
{
    public float _direction;
    public float lenghtCheck;
    private Transform _target;
    public float coolDown;
    private float _timer;
    public GameObject bomb;
    public Transform firePos;
    public float innerScale;
    // Start is called before the first frame update
    void Start()
    {
        // Records the starting x scale as a positive size, so a negative x scale in the prefab
        // still flips the right way and stands upright.
        innerScale=Mathf.Abs(transform.localScale.x);
        _timer = 0;
        // Uses the _direction field (1 or -1) to pick the idle facing.
        StartFace();
    }

    // Update is called once per frame
    void Update()
    {
        if(CheckForPlayer()== true)
        {
            FaceToPlayer();
            // The cooldown timer runs only while the player is seen, so the first bomb comes
            // coolDown seconds after sighting.
            _timer += Time.deltaTime;
            if(_timer >= coolDown)
            {
                _timer = 0;
                Shoot();
            }
            
        }
        else
        {
            StartFace();
        }
    }

    public void StartFace()
    {
        transform.localScale = new Vector3(_direction * innerScale, innerScale,1f);
    }

    protected virtual bool CheckForPlayer()
    {
        bool _havePlayer = false;
        // 射线检测
        Vector2 playerDetectionRaycastOrigin = new Vector2(transform.position.x, transform.position.y + transform.localScale.y / 2);
        // MMDebug lets you draw lines and rays, as well as raycast and return whether they hit something or not.

        RaycastHit2D hitRight = MoreMountains.Tools.MMDebug.RayCast(playerDetectionRaycastOrigin, Vector2.right * _direction, lenghtCheck, 1 << LayerMask.NameToLayer("Player"), Color.yellow, true);
        // Casting both ways means the player is seen on either side, whatever the value of
        // _direction.
        RaycastHit2D hitLeft = MoreMountains.Tools.MMDebug.RayCast(playerDetectionRaycastOrigin, -Vector2.right * _direction, lenghtCheck, 1 << LayerMask.NameToLayer("Player"), Color.yellow, true);
        if (hitRight || hitLeft)
        {
            _havePlayer = true;
        }
        return _havePlayer;

    }
    private void FaceToPlayer()
    {
        
        // Throws if no object is tagged Player. Shoot depends on _target being set here first.
        _target = GameObject.FindGameObjectWithTag("Player").transform;

        if (_target.position.x >= transform.position.x)
        {
            transform.localScale = new Vector3(innerScale, innerScale, 1f);
        }
        else
        {
            transform.localScale = new Vector3(-innerScale, innerScale, 1f);
        }
    }
    private void Shoot()
    {
        GameObject b =  Instantiate(bomb, firePos.position, transform.rotation);
        // The bomb prefab must carry a BulletArrow component; it aims at the player's position at
        // the moment of firing.
        b.GetComponent<BulletArrow>().Fire(_target.position);
    }
}
