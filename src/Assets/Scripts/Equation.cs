/*
 * Builds a random two-operand arithmetic problem when the object starts. It stores the result in
 * answer, which typed input is matched against, and shows the problem ending in "=" without the
 * result.
 */
using System.Diagnostics.Tracing;
using System.Linq.Expressions;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Equation : MonoBehaviour
{

    [Header("------------------------------math elements--------------------------------------")]
    [SerializeField] private int[] Operands;
    [SerializeField] private char Operator;
    public int answer;
    private char[] operatorPool = new char[]{'+','-','/','*'};
    private int operandMaxSize = 99;

    [Header("-----------------------------visual elements----------------------------------")]
    [SerializeField] private Canvas canvas;
    [SerializeField] TMP_Text text;


    // Start is called before the first frame update
    void Start() {
        Operator = operatorPool[UnityEngine.Random.Range(0, operatorPool.Length)];
        Operands = new int[2];
        // Integer Range excludes the upper bound, so the first operand lies between 1 and 98.
        Operands[0] = UnityEngine.Random.Range(1, operandMaxSize);
        // The second operand is drawn below the first, so subtraction never yields a negative
        // answer.
        Operands[1] = UnityEngine.Random.Range(1, Operands[0]);
        switch (Operator)
        {
            case '+':
                answer = Operands[0] + Operands[1];
                break;
            case '-':
                answer = Operands[0] - Operands[1];
                break;
            case '*':
                answer = Operands[0] * Operands[1];
                break;
            case '/':
                // Rounds the dividend down to a multiple of the divisor so integer division is
                // exact, e.g. 47 and 5 become 45 / 5 = 9.
                Operands[0] -= Operands[0] % Operands[1];
                answer = Operands[0] / Operands[1];
                break;
        }
        text.text = Operands[0].ToString() + Operator.ToString() + Operands[1].ToString() + "=";
    }

    // Update is called once per frame
    void Update()
    {
    }
}
