using UnityEngine;
using MoreMountains.CorgiEngine;

public class Bullet : MonoBehaviour, IBullet
{
    public float speed;
    public GameObject strikeEffect;
    protected int _damage = 1;
    protected Vector3 _direction;

    public void SetDamage(int damage)
    {
        _damage = damage;
    }

    public void Fire(Vector3 target)
    {
        _direction = (target - transform.position).normalized;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = transform.position + _direction * (speed * Time.deltaTime);
    }

    /// <summary>
    /// Hurts what can take damage, then shows the strike effect and goes; it passes through anything else.
    /// </summary>
    public virtual void OnTriggerEnter2D(Collider2D col)
    {
        CanTakeDamage target = col.GetComponent<CanTakeDamage>();
        if (target != null)
        {
            target.TakeDamage(_damage, gameObject);
            Instantiate(strikeEffect, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
    }
}
