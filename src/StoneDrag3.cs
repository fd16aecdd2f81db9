/*
 * Moves this object with the first touch and drops it onto the stone3 target. A drag starts only
 * when the touch begins on this collider. While dragging, the tutorial, target and ring are shown.
 * When the bounds overlap, the target is recoloured, the ring is hidden, this object is
 * deactivated and AppController.stone3 is set. Releasing the touch always returns the object to
 * its start position.
 */
using UnityEngine;

public class StoneDrag3 : MonoBehaviour
{
    private bool detected = false;
    private bool placed = false;
    private Vector3 initialPosition;
    private Vector2 offset;
    private Animator stone3Animator;
    private SpriteRenderer stone3SpriteRenderer;
    private Animator loadingAnimator;
    public GameObject loadingBar;
    public GameObject stone3;
    public GameObject ringToDeactive;
    public GameObject tutorial;
    /// <summary>
    /// Copy of the target sprite's colour with its alpha replaced, applied once the stone is
    /// placed.
    /// </summary>
    Color placedColor;

    void Awake()
    {
        this.stone3Animator = stone3.GetComponent<Animator>();
        this.stone3SpriteRenderer = stone3.GetComponent<SpriteRenderer>();
        this.loadingAnimator = loadingBar.GetComponent<Animator>();
        this.initialPosition = this.transform.position;
        // With the collider off, OverlapPoint cannot return it, so no drag can start until it is
        // enabled again.
        this.gameObject.collider2D.enabled = false ;
    }

    void Start()
    {
        placedColor = new Color(stone3SpriteRenderer.color.r,stone3SpriteRenderer.color.g,stone3SpriteRenderer.color.b, 255);
    }

    void Update()
    {
  
        if (Utility.isTouched())
        {
            // Starting a drag also needs that no drag is already active and that the stone is not
            // already placed.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()) && placed == false && detected == false)
            {
                this.detected = true;
                // For example, with the object at (2,1) and the touch at (1.5,0.5), the offset is
                // (0.5,0.5), so the grab point stays under the finger.
                this.offset = new Vector2(this.transform.position.x - Utility.getPositionVector2().x, this.transform.position.y - Utility.getPositionVector2().y);
            }

            if(detected == true)
            {
                this.transform.position = new Vector3(Utility.getPositionVector2().x + this.offset.x, Utility.getPositionVector2().y + this.offset.y, this.transform.position.z);
                tutorial.SetActive(true);
                stone3.SetActive(true);
                ringToDeactive.SetActive(true);
                if (gameObject.collider2D.bounds.Intersects(stone3.collider2D.bounds))
                {
                    this.gameObject.SetActive(false);
                    detected = false;
                    placed = true;
                    stone3SpriteRenderer.color = placedColor;
                    ringToDeactive.SetActive(false);
                    this.transform.position = this.initialPosition;

                    AppController.stone3 = true;

                    // The loading bar is triggered only once all three shared static flags are
                    // true.
                    if (AppController.stone1 == true && AppController.stone2 == true && AppController.stone3 == true)
                    {
                        loadingBar.SetActive(true);
                        loadingAnimator.SetTrigger("click"); 
                        
                    }
                    detected = false;
                }
            }

            // Lifting the finger cancels any drag and hides the tutorial and target again.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                this.detected = false;
                placed = false;
                this.transform.position = this.initialPosition;
                tutorial.SetActive(false);
                stone3.SetActive(false);
            }
        }
    }
}
