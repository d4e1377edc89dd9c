/*
 * Gives each spawned basics question a random size and tilt, and lets it switch its equation
 * between '2 # n' and 'n + n'. Start sets the root scale to zero and applies the random scale and
 * rotation to the ControlNode child. TurnOnSpecialTwos reads its clip speed from
 * Basics.BasicsInstance, so that singleton must exist before the method is called.
 */
using UnityEngine;

public class BasicsQuestion : MonoBehaviour 
{
    public GameObject ControlNode;
    public GameObject Left;
    public GameObject Sign;
    public GameObject Right;
    public GameObject Answer;

    /// <summary>
    /// Range for the random ControlNode scale. When PIXELRATIO is above 1.52 the result is
    /// multiplied by 0.8, giving 0.28 to 0.44.
    /// </summary>
    float ScaleMin = 0.35f;
    float ScaleMax = 0.55f;
    float ScaleTwosMin = 0.20f;
    float ScaleTwosMax = 0.35f;

    /// <summary>
    /// Tilt limit in degrees; the z rotation is drawn from -20 to 20.
    /// </summary>
    float RotationRangeValue = 20.0f;

	// Use this for initialization
	void Start () 
    {
        transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        float MyScale = Random.Range( ScaleMin, ScaleMax );

        if( Globals.PIXELRATIO > 1.52f )
        {
            MyScale *= 0.8f;
        }

        ControlNode.transform.localScale = new Vector3(MyScale, MyScale, MyScale);
        float MyRotation = Random.Range(-RotationRangeValue, RotationRangeValue);
        ControlNode.transform.localEulerAngles = new Vector3(0.0f, 0.0f, MyRotation);
    }

    public void DestroyMe()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Toggles on the current sign text. With '#', the sign becomes '+' and the left copies the
    /// right, so '2 # 5' reads '5 + 5' and turns yellow. Otherwise it returns to '2 # n' in white,
    /// so two calls restore the start.
    /// </summary>
    public void TurnOnSpecialTwos()
    {
        //2, +, 2
        TextMesh myLeft = Left.GetComponent(typeof(TextMesh)) as TextMesh;
        TextMesh myRight = Right.GetComponent(typeof(TextMesh)) as TextMesh;
        TextMesh mySign = Sign.GetComponent(typeof(TextMesh)) as TextMesh;

        if (mySign.text == "#")
        {
            mySign.text = "+";
            myLeft.text = myRight.text;
            // The colours start at alpha 0. The change clip plays on layer 2 so it takes
            // precedence over lower-layer clips on this object.
            Left.renderer.material.color = new Color( 1.0f, 1.0f, 0.0f, 0.0f );
            Right.renderer.material.color = new Color( 1.0f, 1.0f, 0.0f, 0.0f );
            Sign.renderer.material.color = new Color( 1.0f, 1.0f, 0.0f, 0.0f );
            animation["BasicsQuestionAnswerChangeToYellow"].layer = 2;
            animation["BasicsQuestionAnswerChangeToYellow"].speed = Basics.BasicsInstance.TwosAnimChangeSpeed;
            animation.Play( "BasicsQuestionAnswerChangeToYellow" );
        }
        else
        {
            mySign.text = "#";
            myLeft.text = "2";
            Left.renderer.material.color = new Color( 1.0f, 1.0f, 1.0f, 0.0f );
            Right.renderer.material.color = new Color( 1.0f, 1.0f, 1.0f, 0.0f );
            Sign.renderer.material.color = new Color( 1.0f, 1.0f, 1.0f, 0.0f );
            animation["BasicsQuestionAnswerChangeToWhite"].layer = 2;
            animation["BasicsQuestionAnswerChangeToWhite"].speed = Basics.BasicsInstance.TwosAnimChangeSpeed;
            animation.Play( "BasicsQuestionAnswerChangeToWhite" );
        }

        print ("FLIP SPECIAL TWOS - Left: " + myLeft.text + " Sign: " + mySign.text + " " + Time.time);
    }


}
