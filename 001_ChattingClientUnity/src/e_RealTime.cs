/*
 * Six modes numbered implicitly from None at 0 through ExpansionMenuButton at 5.
 */
using UnityEngine;

public enum e_RealTime
{
    None,
    Real,
    Modal,
    Back,
    TopReal,
    ExpansionMenuButton,
}
