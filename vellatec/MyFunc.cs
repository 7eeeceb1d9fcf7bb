using System;

namespace vellatec
{
    /// <summary>
    /// Converts between decimal, binary and hex text; digits are uppercase and the most significant
    /// digit comes first.
    /// </summary>
    public class MyFunc
    {
        // Funcion que pasa de Decimal a Binario o Bin a Dec
        public string DecBin(int dato)
        {
            int punt;
            string num = "";
            while (dato >= 2)
            {
                punt = dato % 2;
                num = ((char)(punt + 48)).ToString() + num;
                dato /= 2;
            }
            // The loop stops when dato drops below 2, so the last remaining digit is prepended
            // here; this also makes 0 give "0". Example: 6 -> "110".
            num = ((char)(dato + 48)).ToString() + num;
            return num;
        }

        public int BinDec(string dato)
        {
            int num = 0;
            for (int a = dato.Length; a > 0; a--)
            {
                // Each char minus 48 ('0') gives its digit, weighted by 2 to the power of its
                // distance from the right end. Example: "101" -> 4 + 0 + 1 = 5.
                num += (int)Math.Truncate((dato[dato.Length - a] - 48) * (Math.Pow(2, a - 1)));
            }
            return num;
        }

        //Funcion que pasa de Dec a Hex o de Hex a Dec
        public string DecHex(int dato)
        {
            int punt;
            string num = "";
            while (dato >= 16)
            {
                punt = dato % 16;
                if (punt < 10)
                {       //check si es la funcion para identificar la letra
                    num = ((char)(punt + 48)).ToString() + num;
                }
                else
                {
                    // Adding 55 maps 10..15 onto 'A'..'F'.
                    num = ((char)(punt + 55)).ToString() + num;
                }
                dato /= 16;
            }

            //Codigo para saber si dato es < 10 o > 10
            if (dato < 10)
            {
                num = ((char)(dato + 48)).ToString() + num;
            }
            else
            {
                // The final quotient is below 16 and becomes the leading digit. Example: 255 ->
                // "FF".
                num = ((char)(dato + 55)).ToString() + num;
            }
            return num;
        }

        //funcion que devuelve un entero (entrada es str)
        public int HexDec(string dato)
        {
            int num = 0;
            for (int a = dato.Length; a > 0; a--)
            {
                //Codigo para establecer el numero  dentro de la cadena es > 9
                if (dato[dato.Length - a] <= '9')
                {
                    num += (int)Math.Truncate((dato[dato.Length - a] - 48) * (Math.Pow(16, a - 1)));
                }
                else
                {

                    // Subtracting 55 maps only uppercase 'A'..'F' to 10..15; lowercase letters
                    // yield larger values.
                    num += (int)Math.Truncate((dato[dato.Length - a] - 55) * (Math.Pow(16, a - 1)));
                }
            }
            return num;
        }



        //Funcion que pasa de Bin a Hex  o de Hex a Bin
        //un 4 debe de tener un hex y un Bin => 4 Bin 4 Hex
        public string BinHex(string dato)
        {
            //Se usa esta matriz para comparar entre la entrada y los valores de la matriz
            string[] val = new string[16];
            string datoBin = "";
            string num = "";
            string hexadecimal = "0123456789ABCDEF";
            val[0] = "0000";
            val[1] = "0001";
            val[2] = "0010";
            val[3] = "0011";
            val[4] = "0100";
            val[5] = "0101";
            val[6] = "0110";
            val[7] = "0111";
            val[8] = "1000";
            val[9] = "1001";
            val[10] = "1010";
            val[11] = "1011";
            val[12] = "1100";
            val[13] = "1101";
            val[14] = "1110";
            val[15] = "1111";
            
            datoBin = dato;
            //comprobacion si al dividir /4 da de residuo 0
            if (dato.Length % 4 > 0)
            {
                // Pads with leading zeros up to a multiple of 4 so each group matches one nibble.
                // Example: "101" -> "0101".
                for (int i = 1; i <= 4 - (dato.Length % 4); i++)
                    datoBin = "0" + datoBin;
            }
            for (int i = 1; i <= datoBin.Length / 4; i++)
            {
                for (int j = 0; j <= 15; j++)
                {
                    // A group that matches no table entry adds no hex digit.
                    if (val[j] == datoBin.Substring((i - 1) * 4, 4))
                    {
                        // Example: "11010" -> "00011010" -> "1A".
                        num = num + hexadecimal.Substring(j, 1);
                    }
                }
            }
            return num;
        }


        public string HexBin(string dato)
        {
            //Se usa esta matriz para comparar entre la entrada y los valores de la matriz
            string[] val = new string[16];
            string num = "";
            string hexadecimal = "0123456789ABCDEF";
            val[0] = "0000";
            val[1] = "0001";
            val[2] = "0010";
            val[3] = "0011";
            val[4] = "0100";
            val[5] = "0101";
            val[6] = "0110";
            val[7] = "0111";
            val[8] = "1000";
            val[9] = "1001";
            val[10] = "1010";
            val[11] = "1011";
            val[12] = "1100";
            val[13] = "1101";
            val[14] = "1110";
            val[15] = "1111";
            for (int i = 0; i < dato.Length; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    if (hexadecimal[j] == dato[i])
                    {
                        // Each hex digit expands to exactly 4 bits, so leading zeros are kept.
                        // Example: "1A" -> "00011010"; only uppercase letters match.
                        num = num + val[j];
                    }
                }
            }
            return num;
        }
    }
}
