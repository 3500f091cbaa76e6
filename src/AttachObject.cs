using UnityEngine;

public class AttachObject : MonoBehaviour
{

    public Transform obj;

    private Transform _createdObj;


    public Vector3 position;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Attach()
    {
        if (_createdObj == null)
        {
            _createdObj = Instantiate(obj, transform.TransformPoint(position), transform.rotation) as Transform;
            _createdObj.parent = transform;
        }
    }
}
