/*
 * Fills the MemStrings table of CStringManager with Spanish interface text. The single method,
 * StringSettingEs, writes indices 0 through 1651 in ascending order, each with a newly constructed
 * _stStringValue built from a string literal and an integer. It reads nothing and branches on
 * nothing, so after it returns every index it names holds exactly the pair written here, whatever
 * the slot held before. A slot is identified only by its number: editing an entry's wording
 * affects that index alone, while moving text to another index changes what any reader of either
 * index receives. MemStrings must be non-null and must accept index 1651 before the method is
 * called.
 */
using UnityEngine;

public partial class CStringManager:CSingleton<CStringManager>
{


 /// <summary>
 /// Runs as one straight sequence of assignments with no loop, condition or read of earlier state,
 /// so calling it again simply replaces each slot with an equal pair. The statements do not depend
 /// on one another, so their order would only matter if an index were written twice, in which case
 /// the later write would win. If an assignment throws, for example because the table cannot take
 /// that index, the method stops there. Slots written before the failure keep their new entries,
 /// and slots after it keep whatever they held.
 /// </summary>
 public void StringSettingEs() {
		// Index 0 holds a plain label while indices 1 to 6 hold empty text. The same word
		// reappears at many later indices, such as 67, 145, 212 and 392, with different second
		// arguments: 34 here and 24 at index 67. Each of those slots is a separate entry, so
		// changing one leaves the others untouched.
		MemStrings[0] = new _stStringValue("Mejorar", 34);
		// An empty literal still produces a full _stStringValue. After this method, a reader of
		// indices 1 to 6 finds an entry whose text is empty and whose integer is 34, not a
		// leftover value from an earlier fill.
		MemStrings[1] = new _stStringValue("",34);
		MemStrings[2] = new _stStringValue("",34);
		MemStrings[3] = new _stStringValue("",34);
		MemStrings[4] = new _stStringValue("",34);
		MemStrings[5] = new _stStringValue("",34);
		MemStrings[6] = new _stStringValue("",34);

		// 튜토리얼

		MemStrings[7] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]mejorar a un aliado[FFF5E6].",30);
		MemStrings[8] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]material de mejora[FFF5E6].",34);
		MemStrings[9] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]hacer evolucionar a un aliado[FFF5E6].",30);
		MemStrings[10] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]material de evolución[FFF5E6].",30);
		MemStrings[11] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]combinar a un aliado[FFF5E6].", 30);
		MemStrings[12] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]condecorar a un aliado[FFF5E6].", 30);
		MemStrings[13] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]materiales de aliado[FFF5E6].", 34);
		// Indices 14 to 17 open with a single tag followed by plain text. Indices 7 to 13 instead
		// enclose a highlighted phrase between two different tags and close with another. Each
		// literal is stored exactly as typed, so the tag pattern of one entry is never carried
		// over to its neighbours.
		MemStrings[14] = new _stStringValue("[FFF5E6]Pulsa sobre el icono de ataque normal.",30);
		MemStrings[15] = new _stStringValue("[FFF5E6]Pulsa sobre el icono de destreza.",34);
		MemStrings[16] = new _stStringValue("[FFF5E6]Pulsa sobre el icono de invocar a un amigo.", 34);
		MemStrings[17] = new _stStringValue("[FFF5E6]Pulsa sobre el icono de batalla automática.",31);
		// Tag case is kept exactly as written: index 18 mixes [FEDBA5] with a lowercase [ff7d42].
		// String equality in C# is ordinal and case-sensitive by default, so a search of this text
		// for the tag spelled in uppercase would not match the lowercase form.
		MemStrings[18] = new _stStringValue("[FEDBA5]Vamos a seleccionar el equipo para asignarlo. Sigue el dedo y pulsa sobre el [ff7d42]icono de equipo[FEDBA5].", 34);
// Indices 19 to 27 are plain account and menu labels with no tags, all at 34. They contain
// accented characters such as ó and ú, which reach the program intact only if the compiler reads
// the source file in the encoding it was saved with.
MemStrings[19]= new _stStringValue("Versión del juego", 34);
MemStrings[20]= new _stStringValue("Apodo", 34);
MemStrings[21]= new _stStringValue("Nv. de usuario", 34);
MemStrings[22]= new _stStringValue("ID única", 34);
MemStrings[23]= new _stStringValue("Atención al cliente", 34);
MemStrings[24]= new _stStringValue("Foro oficial", 34);
MemStrings[25]= new _stStringValue("Salir de la sesión", 34);
MemStrings[26]= new _stStringValue("Iniciar sesión", 34);
MemStrings[27]= new _stStringValue("Salir del juego", 34);

// Indices 28 to 44 keep the value 34. Indices 38 to 40 hold three grade words one after another,
// so a caller that reaches them by an offset from 38 gets "Medio" for offset 1 and "Bajo" for
// offset 2.
MemStrings[28]= new _stStringValue("Usuario", 34);
MemStrings[29]= new _stStringValue("Ajustes", 34);
MemStrings[30]= new _stStringValue("Ajustes del fondo", 34);
MemStrings[31]= new _stStringValue("Música", 34);
MemStrings[32]= new _stStringValue("Efectos", 34);
MemStrings[33]= new _stStringValue("Push", 34);
MemStrings[34]= new _stStringValue("Visualización", 34);
MemStrings[35]= new _stStringValue("Gráficos", 34);
MemStrings[36]= new _stStringValue("Sí",34);
MemStrings[37]= new _stStringValue("No",34);
MemStrings[38]= new _stStringValue("Alto",34);
MemStrings[39]= new _stStringValue("Medio",34);
MemStrings[40]= new _stStringValue("Bajo",34);
MemStrings[41]= new _stStringValue("Copiar",34);
MemStrings[42]= new _stStringValue("Aviso",34);
MemStrings[43]= new _stStringValue("Copiado.",34);
// The word at index 44 is written again at many later indices, such as 149, 318, 335, 639, 707 and
// 1033, with second arguments from 22 to 32. Each is its own slot, so a wording change at one
// index does not reach the rest.
MemStrings[44]= new _stStringValue("Vale",34);
// Index 45 takes 18, well below the 34 of its neighbours. The integer is stored per entry, so
// neighbouring entries neither share nor inherit it.
MemStrings[45]= new _stStringValue("Invocar a un amigo", 18);
// The \n escapes in a regular C# string literal become real newline characters, so index 46 stores
// three lines. The double space before the first break is kept too, since the literal is stored
// unchanged.
MemStrings[46]= new _stStringValue("[FEDBA5]¡Enhorabuena!  \nEl nivel de jugador ha aumentado. \nTe he regalado [ff7d42]5 llaves[FEDBA5]. ¡Nunca dejes de superarte!", 34);
// Indices 47 and 48 each hold one newline, giving two lines apiece, and switch between two tags
// around the highlighted words. Their second argument is 30, against the 34 at indices 46 and 50.
MemStrings[47]= new _stStringValue("[FEDBA5]Este [FF7D42]botón[FEDBA5] muestra las posiciones de los aliados\ndurante el modo automático de batalla.", 30);
MemStrings[48]= new _stStringValue("[FEDBA5]También puedes [FF7D42]pulsar[FEDBA5] este botón\npara [FF7D42]cambiar[FEDBA5] el modo automático de batalla.", 30);
MemStrings[49]= new _stStringValue("El [FF7D42]modo de destrezas[FEDBA5] permite que \nlas destrezas sean la forma preferida de ataque.", 30);
	// Index 50 opens with a tag and ends a sentence, while 51 and 52 are plain settings labels.
	// All three take 34, so the value does not depend on whether an entry carries tags.
	MemStrings[50] = new _stStringValue("[FEDBA5]El aliado resaltado en azul realizará la acción.", 34);
	MemStrings[51] = new _stStringValue("Vibración", 34);
	MemStrings[52] = new _stStringValue("Dirección de la cámara", 34);

	// Indices 53 to 56 are short pause-menu labels at 34. Index 55 repeats the text of index 29
	// and index 56 repeats the text of 971 and 1015, each as a separate slot.
	MemStrings[53] = new _stStringValue("Primer plano", 34);
	MemStrings[54] = new _stStringValue("Continuar", 34);
	MemStrings[55] = new _stStringValue("Ajustes", 34);
	MemStrings[56] = new _stStringValue("Salir", 34);

	// Index 57 uses 40 and indices 58 to 63 use 36. These place names recur later, for example
	// "Mazmorra" at 309 with 32 and at 607 with 40. Index 60 spells "destino" with a lowercase d
	// while 290 uses an uppercase D, so an ordinal comparison treats the two texts as different.
	MemStrings[57] = new _stStringValue("Mazmorra",40);
	MemStrings[58] = new _stStringValue("Fuerte", 36);
	MemStrings[59] = new _stStringValue("Campo de batalla", 36);
	MemStrings[60] = new _stStringValue("Torre del destino", 36);
	MemStrings[61] = new _stStringValue("Crecimiento de aliado", 36);
	MemStrings[62] = new _stStringValue("Grupo", 36);
	MemStrings[63] = new _stStringValue("Mazmorra diaria", 36);
	// Index 64 stores a single name, written again at 708 with 38 instead of 34. Index 65 holds
	// the battle-start label, which also appears at 233, 235 and 237 with 48.
	MemStrings[64] = new _stStringValue("Dorothy", 34);
	MemStrings[65] = new _stStringValue("Comenzar batalla", 34);

	// Index 68 contains one \n and so stores its two words on separate lines. The same two-line
	// text is written again at 397 with 26, while 393 expresses the same idea on one line joined
	// by "e".
	MemStrings[66] = new _stStringValue("Equipo", 30);
	MemStrings[67] = new _stStringValue("Mejorar",24);
	MemStrings[68] = new _stStringValue("Evolucionar\nIluminar", 24);
	MemStrings[69] = new _stStringValue("Combinar", 24);
	MemStrings[70] = new _stStringValue("Condecorar", 24);
		//info 상점 
	MemStrings[71]= new _stStringValue("", 34);
	MemStrings[72] = new _stStringValue("Compra mensual:", 34);
	MemStrings[73] = new _stStringValue("Premium", 36);
	
	MemStrings[74] = new _stStringValue("Invocar", 36);
	MemStrings[75] = new _stStringValue("Llaves de entrada", 36);
	MemStrings[76] = new _stStringValue("Oro", 36);
	MemStrings[77] = new _stStringValue("Puntos de honor", 36);
	MemStrings[78] = new _stStringValue("Joyas", 36);
	// Index 79 takes 60, the largest value in this stretch. Index 81 keeps a trailing space after
	// "Comprar", so appending a word such as "Joyas" directly gives "Comprar Joyas".
	MemStrings[79] = new _stStringValue("Premium IV", 60);
	MemStrings[80] = new _stStringValue("Promoción limitada", 44);
	MemStrings[81] = new _stStringValue("Comprar ", 44);
	// Index 82 is one long notice with a single \n, hence two lines, and it ends with a space
	// after the closing parenthesis. Its second argument, 21, is far below the 42 and 44 around
	// it. The period of seven days exists only inside the text, and nothing here counts or
	// enforces it.
	MemStrings[82] = new _stStringValue("Si no utilizas el producto tras la compra, puedes cancelar tu suscripción en los 7 días siguientes.\nDespués de esa semana, solamente recibirás un reembolso correspondiente a la parte sin utilizar (tasas no incluidas). ",21);
	MemStrings[83] = new _stStringValue("VIP", 42);

	// Index 84 ends with a colon. Index 85 begins with a space, so placing a value before it reads
	// naturally: "3" followed by it gives "3 Grado".
	MemStrings[84] = new _stStringValue("Puntos requeridos para el próximo nivel VIP:", 42);
	MemStrings[85] = new _stStringValue(" Grado", 32);
	MemStrings[86] = new _stStringValue("Tienda", 36);

	// Index 87 uses 40 and index 89 uses 22. Index 88 ends with a space after its full stop, and
	// that space stays part of the stored text.
	MemStrings[87] = new _stStringValue("Pulsa en el tótem de madera para invocar a un aliado",40);
	MemStrings[88] = new _stStringValue("Al seleccionar el icono, invocarás un objeto. ", 36);
	MemStrings[89] = new _stStringValue("Volver a invocar", 22);

	//tutorial
	MemStrings[90] = new _stStringValue("[FFF5E6]¡Vaya nombre tan genial! \nPóngamonos manos a la obra con las misiones.\nSigue el dedo y pulsa en el icono de Misiones.",34);

	// Indices 91 to 95 share 32 and hold short combat labels built from the abbreviations ATQ, DEF
	// and PH. The same abbreviations also appear as separate entries from index 116 onward.
	MemStrings[91] = new _stStringValue("Tiempo de reutilización", 32);
	MemStrings[92] = new _stStringValue("Turno(s)", 32);
	MemStrings[93] = new _stStringValue("ATQ básico", 32);
	MemStrings[94] = new _stStringValue("DEF básica", 32);
	MemStrings[95] = new _stStringValue("PH básicos", 32);


	// The word at index 96 is also stored at 62, 584, 590, 609, 1016 and 1034 with various
	// integers. Index 106 instead holds the same word with a trailing space; these are distinct
	// strings, so an equality check between 96 and 106 is false.
	MemStrings[96]= new _stStringValue("Grupo", 34);
	// Indices 97 to 99 return to [FFF5E6] after each highlighted phrase. Indices 97 and 98 end
	// with a space after the full stop, and all three share 32.
	MemStrings[97] = new _stStringValue("[FFF5E6]Pulsa en un [FF7D42]espacio vacío[FFF5E6] para utilizar el arma de asalto. ", 32);
	MemStrings[98] = new _stStringValue("El arma de asalto se activará al pulsar el botón [FF7D42]Asignar[FFF5E6]. ", 32);
	MemStrings[99] = new _stStringValue("Puedes desplegar formaciones rápidamente con el modo [FF7D42]Despliegue automático[FFF5E6].", 32);

// Index 101 stores only the letter "d", with 50. Index 103 stores "Día" followed by a run of
// spaces, which remain part of the text. Indices 104 and 105 are short tokens with 20 and 16.
MemStrings[100] = new _stStringValue("Recompensas por asistencia",37);
MemStrings[101] = new _stStringValue("d",50);
MemStrings[102] = new _stStringValue("Recibirás aún más recompensas al\nentrar al juego durante 7 días seguidos.",22);
MemStrings[103] = new _stStringValue("Día           ",24);
MemStrings[104] = new _stStringValue("2x",20);
MemStrings[105] = new _stStringValue("VIP.",16);

MemStrings[106] = new _stStringValue("Grupo ", 36);
// Indices 107 and 108 are two equipment-improvement labels at 36. Their text differs from the
// similar labels at 1054 and 1062, which take 25, so each screen-specific wording lives in its own
// slot.
MemStrings[107] = new _stStringValue("Mejorar equipo", 36);
MemStrings[108] = new _stStringValue("Subir el nivel del equipo", 36);


	// Indices 109 to 121 start a block of type and stat labels. Indices 116 to 118 use 26 and are
	// written again at 122 to 124 with 30, so the same abbreviation is available with either
	// integer simply by choosing the index.
	MemStrings[109] = new _stStringValue("Aliado", 30);
	MemStrings[110] = new _stStringValue("Equipo", 30);
	MemStrings[111] = new _stStringValue("Tipo de ataque", 36);
	MemStrings[112] = new _stStringValue("Tipo de defensa", 36);
	MemStrings[113] = new _stStringValue("Tipo de apoyo", 36);
	MemStrings[114] = new _stStringValue("Tipo de equilibrio", 36);
	MemStrings[115] = new _stStringValue("Sin tipo", 36);
	MemStrings[116] = new _stStringValue("ATQ", 26);
	MemStrings[117] = new _stStringValue("DEF", 26);
	MemStrings[118] = new _stStringValue("PH", 26);
	MemStrings[119] = new _stStringValue("Resistencia", 26);
	MemStrings[120] = new _stStringValue("Activa", 24);
	MemStrings[121] = new _stStringValue("Pasiva", 24);
	MemStrings[122] = new _stStringValue("ATQ", 30);
	MemStrings[123] = new _stStringValue("DEF", 30);
	MemStrings[124] = new _stStringValue("PH", 30);
	// Indices 125 to 135 each use 26. The resistance labels from index 131 onward repeat the words
	// "Resistencia a" but each is a complete literal, not built from a shared prefix, so changing
	// that prefix means editing every entry.
	MemStrings[125] = new _stStringValue("Precisión", 26);
	MemStrings[126] = new _stStringValue("Golpe crítico", 26);
	MemStrings[127] = new _stStringValue("ATQ crítico", 26);
	MemStrings[128] = new _stStringValue("Evasión", 26);
	MemStrings[129] = new _stStringValue("Contraataque", 26);
	MemStrings[130] = new _stStringValue("Disminución de recarga", 26);
	MemStrings[131] = new _stStringValue("Resistencia a ceguera", 26);
	MemStrings[132] = new _stStringValue("Resistencia a congelación", 26);
	MemStrings[133] = new _stStringValue("Resistencia a quemaduras", 26);
	MemStrings[134] = new _stStringValue("Resistencia a silenciamiento", 26);
	MemStrings[135] = new _stStringValue("Resistencia a bloqueo", 26);


	// Indices 139 and 140 end with a trailing space while their neighbours do not. Indices 143 and
	// 144 hold parenthesised grades, whose texts reappear at 753 and 754 with 34 and at 1021 and
	// 1019 with 30.
	MemStrings[136] = new _stStringValue("Resistencia a sangrado", 26);
	MemStrings[137] = new _stStringValue("Resistencia a aturdimiento", 26);
	MemStrings[138] = new _stStringValue("Resistencia a envenenamiento", 26);
	MemStrings[139] = new _stStringValue("Resistencia a terror ", 26);
	MemStrings[140] = new _stStringValue("Aumento de precio fijo de protección ", 26);
	MemStrings[141] = new _stStringValue("Resistencia a estado anormal", 26);
	MemStrings[142] = new _stStringValue("Objeto incorrecto", 26);
	MemStrings[143] = new _stStringValue("(Normal)", 26);
	MemStrings[144] = new _stStringValue("(Raro)", 26);

	// Indices 145 to 149 are five action labels sharing 28. Index 150 follows with the level-up
	// label at the same value.
	MemStrings[145] = new _stStringValue("Mejorar", 28);
	MemStrings[146] = new _stStringValue("Asignar", 28);
	MemStrings[147] = new _stStringValue("Descartar", 28);
	MemStrings[148] = new _stStringValue("Vender", 28);
	MemStrings[149] = new _stStringValue("Vale", 28);

	MemStrings[150] = new _stStringValue("Subir de nivel", 28);

	// Indices 151 to 154 are four sort-order labels sharing 30. Index 153 keeps a trailing space
	// that the other three lack.
	MemStrings[151] = new _stStringValue("Secuencia de grado", 30);
	MemStrings[152] = new _stStringValue("Secuencia de nivel", 30);
	MemStrings[153] = new _stStringValue("Secuencia de uso reciente ", 30);
	MemStrings[154] = new _stStringValue("Secuencia de trabajo", 30);

		// Index 155 is the short level prefix. Followed directly by "12" it reads "Nv.12", with no
		// space between them unless the caller adds one.
		MemStrings[155] = new _stStringValue("Nv.", 28);

		// Indices 156 and 158 open with [FFCC00] and end with "+", so a number placed after them,
		// for example 500, gives "[FFCC00]Oro +500". Index 157 is a plain word with the same 40.
		MemStrings[156] = new _stStringValue("[FFCC00]Puntos de honor +", 40);
		MemStrings[157] = new _stStringValue("Obtenidos", 40);
		MemStrings[158] = new _stStringValue("[FFCC00]Oro +",40);

		// Index 159 is a complete phrase under the same tag and the same 40. Unlike 156 and 158,
		// it ends without a trailing "+".
		MemStrings[159] = new _stStringValue("[FFCC00]Cofre de reliquia obtenido", 40);

		// The limit of ten friends a day in index 161 is only text. The same figure appears again
		// in 859 with a tag and 30, and neither entry enforces anything.
		MemStrings[160] = new _stStringValue("Amigos", 25);
		MemStrings[161] = new _stStringValue("Puedes quitar hasta 10 amigos al día. ", 22);

		// Indices 162 to 164 and 165 to 167 are two sets of friend tabs. The second set repeats
		// two of the words with 32 instead of 36, and its first item differs from 162.
		MemStrings[162] = new _stStringValue("Amigos", 36);
		MemStrings[163] = new _stStringValue("Recomendado", 36);
		MemStrings[164] = new _stStringValue("A la espera", 36);
		MemStrings[165] = new _stStringValue("Juego", 32);
		MemStrings[166] = new _stStringValue("Recomendado", 32);
		MemStrings[167] = new _stStringValue("A la espera", 32);
		MemStrings[168] = new _stStringValue("Búsqueda de amigos. ", 26);
		MemStrings[169] = new _stStringValue("Actualizar", 26);
		MemStrings[170] = new _stStringValue("Cola", 25);
		// Index 171 ends with a colon and a space. Indices 172 to 176 are pieces of an
		// elapsed-time phrase: placing "3" before 173 gives "3h antes", while 176 already carries
		// its number, "1 m antes".
		MemStrings[171] = new _stStringValue("Último inicio de sesión: ", 24);
		MemStrings[172] = new _stStringValue("d", 24);
		MemStrings[173] = new _stStringValue("h antes", 24);
		MemStrings[174] = new _stStringValue("h", 24);
		MemStrings[175] = new _stStringValue("m antes", 24);
		MemStrings[176] = new _stStringValue("1 m antes", 24);
		// Indices 177 to 181 are five friend actions sharing 26. The texts of 177, 179 and 178
		// reappear at 995, 993 and 1006 with 30.
		MemStrings[177] = new _stStringValue("Aceptar", 26);
		MemStrings[178] = new _stStringValue("Visitar", 26);
		MemStrings[179] = new _stStringValue("Rechazar", 26);
		MemStrings[180] = new _stStringValue("Añadir", 26);
		MemStrings[181] = new _stStringValue("Quitar", 26);
		// Index 182 and the unit letters at 183 to 186 share 20. These letters are separate
		// entries from the identical letters at 172, 174 and 675 to 678, which carry 24.
		MemStrings[182] = new _stStringValue("Enviar puntos de honor", 20);
		MemStrings[183] = new _stStringValue("d", 20);
		MemStrings[184] = new _stStringValue("h", 20);
		MemStrings[185] = new _stStringValue("m", 20);
		MemStrings[186] = new _stStringValue("s", 20);

		// Indices 187 to 189 hold three target labels. Indices 206 to 208 repeat them with 30 but
		// with the vertical and horizontal labels swapped, so 188 holds the vertical label while
		// 207 holds the horizontal one; the index, not position within a group, decides the text.
		MemStrings[187] = new _stStringValue("Todos los aliados", 26);
		MemStrings[188] = new _stStringValue("Potenciador vertical", 26);
		MemStrings[189] = new _stStringValue("Potenciador horizontal", 26);

		// Indices 190 to 194 are five preparation and defence titles at 36. The text of 190
		// reappears at 271 with 30.
		MemStrings[190] = new _stStringValue("Preparación de batalla", 36);
		MemStrings[191] = new _stStringValue("Preparación de campo de batalla", 36);
		MemStrings[192] = new _stStringValue("Preparación de asalto", 36);
		MemStrings[193] = new _stStringValue("Defensa en asalto", 36);
		MemStrings[194] = new _stStringValue("Defensa en campo de batalla", 36);

		// Indices 195 to 202 hold eight stat labels at 26. The same eight words in the same order
		// are written again at 213 to 220 with 26 and at 221 to 228 with 22, so an offset from a
		// block start reaches the same word in each block: 195 + 3 and 213 + 3 both give "DEF".
		MemStrings[195] = new _stStringValue("Contraataque", 26);
		MemStrings[196] = new _stStringValue("Velocidad de ATQ", 26);
		MemStrings[197] = new _stStringValue("ATQ", 26);
		MemStrings[198] = new _stStringValue("DEF", 26);
		MemStrings[199] = new _stStringValue("Evasión", 26);
		MemStrings[200] = new _stStringValue("PH", 26);
		MemStrings[201] = new _stStringValue("Recarga de destreza", 26);
		MemStrings[202] = new _stStringValue("Golpe crítico", 26);


		// Indices 203 to 205 name three formation kinds at 36. The same three words return at 229
		// to 231 with 32 and at 404 to 406 with 30.
		MemStrings[203] = new _stStringValue("Ataque", 36);
		MemStrings[204] = new _stStringValue("Defensa", 36);
		MemStrings[205] = new _stStringValue("Equilibrio", 36);
		MemStrings[206] = new _stStringValue("Todos los aliados", 30);
		MemStrings[207] = new _stStringValue("Potenciador horizontal", 30);
		MemStrings[208] = new _stStringValue("Potenciador vertical", 30);

		// Indices 209 to 211 are questions that begin with a tag and then the inverted question
		// mark. The highlighted verb sits between [FF7D42] and [FFF5E6] in all three, and only the
		// final noun differs.
		MemStrings[209] = new _stStringValue("[FFF5E6]¿Deseas [FF7D42]mejorar[FFF5E6] el ataque?", 32);
		MemStrings[210] = new _stStringValue("[FFF5E6]¿Deseas [FF7D42]mejorar[FFF5E6] la defensa?", 32);
		MemStrings[211] = new _stStringValue("[FFF5E6]¿Deseas [FF7D42]mejorar[FFF5E6] el equilibrio?", 32);

		MemStrings[212] = new _stStringValue("Mejorar", 32);


		// Indices 213 to 220 repeat both the text and the integer of 195 to 202. Each pair of
		// slots therefore holds equal values, yet they remain separate entries.
		MemStrings[213] = new _stStringValue("Contraataque", 26);
		MemStrings[214] = new _stStringValue("Velocidad de ATQ", 26);
		MemStrings[215] = new _stStringValue("ATQ", 26);
		MemStrings[216] = new _stStringValue("DEF", 26);
		MemStrings[217] = new _stStringValue("Evasión", 26);
		MemStrings[218] = new _stStringValue("PH", 26);
		MemStrings[219] = new _stStringValue("Recarga de destreza", 26);
		MemStrings[220] = new _stStringValue("Golpe crítico", 26);


// Indices 221 to 228 give the third copy of the eight stat labels, this time with 22. The wording
// and order match the copies that start at 195 and 213.
MemStrings[221] = new _stStringValue("Contraataque", 22);
MemStrings[222] = new _stStringValue("Velocidad de ATQ", 22);
MemStrings[223] = new _stStringValue("ATQ", 22);
MemStrings[224] = new _stStringValue("DEF", 22);
MemStrings[225] = new _stStringValue("Evasión", 22);
MemStrings[226] = new _stStringValue("PH", 22);
MemStrings[227] = new _stStringValue("Recarga de destreza", 22);
MemStrings[228] = new _stStringValue("Golpe crítico", 22);

MemStrings[229] = new _stStringValue("Ataque", 32);
MemStrings[230] = new _stStringValue("Defensa", 32);
MemStrings[231] = new _stStringValue("Equilibrio", 32);

		// Index 232 uses 24. Indices 233 to 237 alternate the battle-start and deployment-complete
		// labels, all at 48, so the three battle-start entries hold identical pairs.
		MemStrings[232] = new _stStringValue("Despliegue automático", 24);
		MemStrings[233] = new _stStringValue("Comenzar batalla", 48);
		MemStrings[234] = new _stStringValue("Despliegue completo", 48);
		MemStrings[235] = new _stStringValue("Comenzar batalla", 48);
		MemStrings[236] = new _stStringValue("Despliegue completo", 48);
		MemStrings[237] = new _stStringValue("Comenzar batalla", 48);

		// Indices 238 and 239 hold the same word with the same 25, so either index yields an equal
		// entry.
		MemStrings[238] = new _stStringValue("Descartar", 25);

		MemStrings[239] = new _stStringValue("Descartar", 25);

		// Indices 240 to 245 hold six parenthesised type labels at 28. Indices 281 to 286 repeat
		// them word for word at 28, as separate slots.
		MemStrings[240] = new _stStringValue("(Tipo de ataque)", 28);
		MemStrings[241] = new _stStringValue("(Tipo de defensa)", 28);
		MemStrings[242] = new _stStringValue("(Tipo de equilibrio)", 28);
		MemStrings[243] = new _stStringValue("(Tipo de apoyo)", 28);
		MemStrings[244] = new _stStringValue("(Arma de defensa)", 28);
		MemStrings[245] = new _stStringValue("(Arma de asalto)", 28);
		
		// Indices 246 to 250 are five stat headings at 26. They list, one per slot, the same
		// labels that index 342 packs into a single multi-line entry.
		MemStrings[246] = new _stStringValue("Nivel", 26);
		MemStrings[247] = new _stStringValue("ATQ", 26);
		MemStrings[248] = new _stStringValue("DEF", 26);
		MemStrings[249] = new _stStringValue("PH", 26);
		MemStrings[250] = new _stStringValue("Resistencia", 26);


		// Index 251 holds two lines because of its \n and uses 18. Indices 252 and 253 repeat the
		// active and passive labels at 22, one of several such pairs along with 120 and 121 at 24
		// and 343 and 344 at 22.
		MemStrings[251] = new _stStringValue("Equipo\nasignado",18);
		MemStrings[252] = new _stStringValue("Activa",22);
		MemStrings[253] = new _stStringValue("Pasiva",22);

		// Indices 254 to 259 are loading phrases at 26. Three of them end with a trailing space,
		// and index 259 is empty, so a reader of that index receives empty text.
		MemStrings[254] = new _stStringValue("Absorbiendo energía de la luna.",26);
		MemStrings[255] = new _stStringValue("Buscando la fuente de maná. ",26);
		MemStrings[256] = new _stStringValue("Preparando para embarcar en una aventura. ",26);
		MemStrings[257] = new _stStringValue("Paseando por la entrada.",26);
		MemStrings[258] = new _stStringValue("Juntando a los aliados dispersos. ",26);
		MemStrings[259] = new _stStringValue("",26);

			// Index 260 is indented more deeply than its neighbours, which has no effect in C#.
			// Indices 262 to 264 use 60, while the "Baja" and "Media" at 294 and 295 use 28.
			MemStrings[260] = new _stStringValue("Entrada", 32);
		MemStrings[261] = new _stStringValue("Territorio de jefe", 25);
		MemStrings[262] = new _stStringValue("Baja", 60);
		MemStrings[263] = new _stStringValue("Media", 60);
		MemStrings[264] = new _stStringValue("Alta", 60);
		MemStrings[265] = new _stStringValue("Info. mazmorra", 30);
		// Indices 266 to 268 differ in their opening tag and in the difficulty word after the
		// dash. Each has only that single bracketed tag, at the start.
		MemStrings[266] = new _stStringValue("[83C55A]Dificultad - Baja",28);
		MemStrings[267] = new _stStringValue("[E58229]Dificultad - Media",28);
		MemStrings[268] = new _stStringValue("[E74A30]Dificultad - Alta",28);
		// Indices 269 to 271 are dungeon-screen labels at 30. Index 271 repeats the text of 190,
		// which takes 36.
		MemStrings[269] = new _stStringValue("Monstruos", 30);
		MemStrings[270] = new _stStringValue("Entrar", 30);
		MemStrings[271] = new _stStringValue("Preparación de batalla", 30);

		MemStrings[272] = new _stStringValue("Misión", 31);
		MemStrings[273] = new _stStringValue("Tropas de mercenarios", 36);

		// Index 274 is empty with 32, so a reader receives an entry with no text.
		MemStrings[274] = new _stStringValue("", 32);

		// Indices 275 and 276 are support labels. The word at 276 is also stored at 160, 162 and
		// 604 with 25, 36 and 22.
		MemStrings[275] = new _stStringValue("Apoyo de aliados", 40);
		MemStrings[276] = new _stStringValue("Amigos",30);

		// Indices 277 and 278 are single brackets at 30. Placing a value between them, for example
		// 277 + "5" + 278, gives "(5)".
		MemStrings[277] = new _stStringValue("(", 30);
		MemStrings[278]= new _stStringValue(")",30);

		// Indices 279 and 280 are a select and discard pair at 32. The same two words appear at
		// 755 and 756 with 28.
		MemStrings[279]= new _stStringValue("Seleccionar",32);
		MemStrings[280] = new _stStringValue("Descartar", 32);

		// Indices 281 to 286 duplicate 240 to 245 in both text and integer, so the two blocks are
		// interchangeable in content.
		MemStrings[281] = new _stStringValue("(Tipo de ataque)", 28);
		MemStrings[282] = new _stStringValue("(Tipo de defensa)", 28);
		MemStrings[283] = new _stStringValue("(Tipo de equilibrio)", 28);
		MemStrings[284] = new _stStringValue("(Tipo de apoyo)", 28);
		MemStrings[285] = new _stStringValue("(Arma de defensa)", 28);
		MemStrings[286] = new _stStringValue("(Arma de asalto)", 28);

		// Index 287 is a single place label at 32.
		MemStrings[287] = new _stStringValue("Lugar", 32);

		// Index 288 ends with the tag [B5FF62] and nothing after it, so any text appended follows
		// that tag. Index 289 places a tag between "Aumento " and "%".
		MemStrings[288] = new _stStringValue("[FFF5E6]Todos los aliados[B5FF62]", 28);
		MemStrings[289] = new _stStringValue("Aumento [FFF5E6]%", 28);



// Indices 290 to 293 are tower labels. Index 293 takes 54, the largest value in this group.
MemStrings[290] = new _stStringValue("Torre del Destino", 36);
MemStrings[291] = new _stStringValue("Info. recompensa", 30);
MemStrings[292] = new _stStringValue("Info. monstruo", 30);
MemStrings[293] = new _stStringValue("Entrar en la torre", 54);

MemStrings[294] = new _stStringValue("Baja", 28);
MemStrings[295] = new _stStringValue("Media", 28);
MemStrings[296] = new _stStringValue("Baja", 28);
// Index 297 is the single letter "F" at 33, another one-character entry like 277 and 278.
MemStrings[297] = new _stStringValue("F", 33);
// Index 298 is a skill heading at 38. Indices 299 to 302 are four names at 32, repeated at 311 to
// 314 with the same 32.
MemStrings[298] = new _stStringValue("Destreza global", 38);
MemStrings[299] = new _stStringValue("Odin", 32);
MemStrings[300] = new _stStringValue("Freyja", 32);
MemStrings[301] = new _stStringValue("Thor", 32);
MemStrings[302] = new _stStringValue("Loki", 32);
// Indices 303 and 306 hold the same text with 26 and 34, so choosing the index selects the
// integer.
MemStrings[303] = new _stStringValue("Propiedad de destreza", 26);
MemStrings[304] = new _stStringValue("Destreza de aliado", 26);

MemStrings[305] = new _stStringValue("Pasiva", 34);
MemStrings[306] = new _stStringValue("Propiedad de destreza", 34);
// Index 307 ends with a colon and no space. Indices 309 and 310 repeat place names already stored
// at 57 and 290, here with 32.
MemStrings[307] = new _stStringValue("Puntos de destreza:", 26);
MemStrings[308] = new _stStringValue("Restablecer destreza", 26);
MemStrings[309] = new _stStringValue("Mazmorra",32);
MemStrings[310] = new _stStringValue("Torre del Destino", 32);
MemStrings[311] = new _stStringValue("Odin", 32);
MemStrings[312] = new _stStringValue("Freyja", 32);
MemStrings[313] = new _stStringValue("Thor", 32);
MemStrings[314] = new _stStringValue("Loki", 32);
MemStrings[315] = new _stStringValue("Info. destreza", 36);
// Indices 316 to 319 are button labels at 28. Index 320 begins with \n, so its text starts with an
// empty first line, and it ends with a colon and a space.
MemStrings[316] = new _stStringValue("Seleccionar destreza", 28);
MemStrings[317] = new _stStringValue("Descartar destreza", 28);
MemStrings[318] = new _stStringValue("Vale", 28);
MemStrings[319] = new _stStringValue("Descartar", 28);
MemStrings[320] = new _stStringValue("\nTérminos de descarte: ", 28);

// Index 321 ends with a colon and no trailing space, so a value appended directly touches the
// colon.
MemStrings[321] = new _stStringValue("Recompensa:", 30);

// Indices 322 to 328 are mission labels. Index 327 also begins with \n, and 326 and 327 express
// the same condition with 36 and 26.
MemStrings[322] = new _stStringValue("Hoy", 32);
MemStrings[323] = new _stStringValue("Historia", 38);
MemStrings[324] = new _stStringValue("Recibir", 32);
MemStrings[325] = new _stStringValue("Ir", 32);
MemStrings[326] = new _stStringValue("Sin misiones", 36);
MemStrings[327] = new _stStringValue("\nNinguna misión en marcha.", 26);
MemStrings[328] = new _stStringValue("(Completar)", 32);

// Indices 329 to 336 belong to the opponent screen. Index 336, at 20, is a full sentence about
// hourly updates, which exists only as text here.
MemStrings[329] = new _stStringValue("Info. adversario", 36);
MemStrings[330] = new _stStringValue("Total victorias", 28);
MemStrings[331] = new _stStringValue("Rango del adversario", 28);
MemStrings[332] = new _stStringValue("Tiempo", 40);
MemStrings[333] = new _stStringValue("Rango", 40);
MemStrings[334] = new _stStringValue("Batalla", 28);
MemStrings[335] = new _stStringValue("Vale", 28);
MemStrings[336] = new _stStringValue("La clasificación del campo de batalla se actualiza cada hora.", 20);

// Indices 337 to 341 repeat the type names of 111 to 114, in the same order, with 30 instead of
// 36.
MemStrings[337] = new _stStringValue("Oro", 28);
MemStrings[338] = new _stStringValue("Tipo de ataque", 30);
MemStrings[339] = new _stStringValue("Tipo de defensa", 30);
MemStrings[340] = new _stStringValue("Tipo de apoyo", 30);
MemStrings[341] = new _stStringValue("Tipo de equilibrio", 30);

// Index 342 holds four \n and therefore five lines, one label per line. It lists the same stats as
// the separate entries 246 to 250, with "Nivel máx." where 246 has "Nivel".
MemStrings[342] = new _stStringValue("Nivel máx.\nATQ\nDEF\nPH\nResistencia", 26);
MemStrings[343] = new _stStringValue("Activa", 22);
MemStrings[344] = new _stStringValue("Pasiva", 22);

MemStrings[345] = new _stStringValue("Aumento %", 24);
MemStrings[346] = new _stStringValue("Aumento", 24);

// Index 347 uses 24 and 348 uses 26. Index 348 ends with a trailing space after its full stop.
MemStrings[347] = new _stStringValue("Se otorgará al azar un punto adicional de dotes..", 24);
MemStrings[348] = new _stStringValue("Se otorgará al azar una de las opciones correspondientes. ", 26);

// Indices 349 to 356 are eight category words at 32. Indices 349 to 353 match 734 to 738 in
// wording but not in order: 352 and 353 hold "Resistencia" and "Maldición", while 737 and 738 hold
// them the other way round.
MemStrings[349] = new _stStringValue("ATQ", 32);
MemStrings[350] = new _stStringValue("DEF", 32);
MemStrings[351] = new _stStringValue("Recuperación", 32);
MemStrings[352] = new _stStringValue("Resistencia", 32);
MemStrings[353] = new _stStringValue("Maldición", 32);
MemStrings[354] = new _stStringValue("Arma", 32);
MemStrings[355] = new _stStringValue("Armadura", 32);
MemStrings[356] = new _stStringValue("Accesorio", 32);

// Indices 357 and 358 are two ranks. Indices 359 to 372 are stage names whose "1-1" to "2-7"
// prefixes are part of each literal, not computed from the index, so renumbering a stage means
// editing its text.
MemStrings[357] = new _stStringValue("Aventurero", 32);
MemStrings[358] = new _stStringValue("Aprendiz de aventurero", 32);
MemStrings[359] = new _stStringValue("1-1 Camino del Bosque Antiguo", 32);
MemStrings[360] = new _stStringValue("1-2 Escondrijo de los Bandidos", 32);
MemStrings[361] = new _stStringValue("1-3 Entrada Trasera de Clairhenna", 32);
MemStrings[362] = new _stStringValue("1-4 Iglesia de Clairhenna", 32);
MemStrings[363] = new _stStringValue("1-5 Espora Herbácea", 32);
MemStrings[364] = new _stStringValue("1-6 Isla Valletta", 32);
MemStrings[365] = new _stStringValue("1-7 Lamasería de la Muerte", 32);
MemStrings[366] = new _stStringValue("2-1 Mar de Hvergelmir", 32);
MemStrings[367] = new _stStringValue("2-2 Jötunheimr", 32);
MemStrings[368] = new _stStringValue("2-3 Gigante de Montaña", 32);
MemStrings[369] = new _stStringValue("2-4 Fuerte de Utgard", 32);
MemStrings[370] = new _stStringValue("2-5 Gnipahellir", 32);
MemStrings[371] = new _stStringValue("2-6 Cala infernal", 32);
MemStrings[372] = new _stStringValue("2-7 Hvergelmir", 32);

// Index 373 uses 32. Indices 374 to 376 are codex titles at 42, and 377 to 379 are the shorter tab
// labels at 38.
MemStrings[373] = new _stStringValue("Material de crecimiento", 32);
MemStrings[374] = new _stStringValue("Códice de aliados", 42);
MemStrings[375] = new _stStringValue("Códice de objetos", 42);
MemStrings[376] = new _stStringValue("Códice de libro de destrezas", 42);
MemStrings[377] = new _stStringValue("Aliado", 38);
MemStrings[378] = new _stStringValue("Equipo", 38);
MemStrings[379] = new _stStringValue("Libro de destrezas", 38);

// Index 382 has two \n and a space after the first, so its second line begins with a space. Index
// 383 is a mailbox label at 32, the same word as 508 and 632 with 22 and 38.
MemStrings[380] = new _stStringValue("Mejora de destrezas", 28);
MemStrings[381] = new _stStringValue("Especial", 35);
MemStrings[382] = new _stStringValue("[FFF5E6]Has completado la última misión \n del capítulo. Cuando recibas la recompensa\nte asignaremos una [FF7D42]misión especial.", 32);
MemStrings[383] = new _stStringValue("Buzón", 32);

// Index 384 is a single level-cap label at 28.
MemStrings[384] = new _stStringValue("Nivel máx. de aliado", 28);

// Indices 385 to 391 are mostly at 28, with 386 at 34. Index 389 has a space after its \n, so its
// second line begins with a space.
MemStrings[385] = new _stStringValue("Al evolucionar, obtendrás un aliado de grado superior.", 28);
MemStrings[386] = new _stStringValue("Evolucionar aliado", 34);

MemStrings[387] = new _stStringValue("Al iluminar, obtendrás un aliado de grado superior.", 28);
MemStrings[388] = new _stStringValue("Iluminar a aliado", 28);

MemStrings[389] = new _stStringValue("Al crecer,\n obtendrás un aliado de grado superior.", 28);
MemStrings[390] = new _stStringValue("Al combinar,\nobtendrás un aliado al azar del mismo grado.", 28);
MemStrings[391] = new _stStringValue("Al condecorar a un aliado,\naumentará su nivel máx.", 28);




// Indices 392 to 395 and 396 to 399 hold the same four actions, at 34 and 26. Only 393 and 397
// differ in text: one line joined by "e" against two lines.
MemStrings[392] = new _stStringValue("Mejorar", 34);
MemStrings[393] = new _stStringValue("Evolucionar e iluminar", 34);
MemStrings[394] = new _stStringValue("Combinar", 34);
MemStrings[395] = new _stStringValue("Condecorar", 34);
MemStrings[396] = new _stStringValue("Mejorar", 26);
MemStrings[397] = new _stStringValue("Evolucionar\nIluminar", 26);
MemStrings[398] = new _stStringValue("Combinar", 26);
MemStrings[399] = new _stStringValue("Condecorar", 26);


// Indices 400 to 419 are battlefield labels. Index 403 holds two lines, the same text as 452 at
// the same 24.
MemStrings[400] = new _stStringValue("Campo de batalla", 36);
MemStrings[401] = new _stStringValue("Mi rango", 24);
MemStrings[402] = new _stStringValue("Rango", 40);
MemStrings[403] = new _stStringValue("Defensa\nAliado", 24);
MemStrings[404] = new _stStringValue("Ataque", 30);
MemStrings[405] = new _stStringValue("Defensa", 30);
MemStrings[406] = new _stStringValue("Equilibrio", 30);
MemStrings[407] = new _stStringValue("Retar al adversario", 48);
MemStrings[408] = new _stStringValue("Restante", 26);
MemStrings[409] = new _stStringValue("Próx. oportunidad", 28);
MemStrings[410] = new _stStringValue("Actualizar", 28);
MemStrings[411] = new _stStringValue("Clasificación", 28);
MemStrings[412] = new _stStringValue("Reg. de batalla ", 28);
MemStrings[413] = new _stStringValue("Editar formación", 24);
MemStrings[414] = new _stStringValue("Batalla", 28);
MemStrings[415] = new _stStringValue("Rango", 28);
MemStrings[416] = new _stStringValue("Restablecer tiempo", 28);
MemStrings[417] = new _stStringValue("Rango", 34);
MemStrings[418] = new _stStringValue("Rango:", 28);
// Index 419 writes one million with full stops as group separators. The figure is fixed text, not
// produced by number formatting, so it does not change with the culture the program runs under.
MemStrings[419] = new _stStringValue("Rango 1.000.000 o inferior", 34);

// Indices 420 to 423 are ranking titles. The last three share 27, a value not used elsewhere in
// this stretch.
MemStrings[420] = new _stStringValue("Reglas de Campo de Batalla", 40);
MemStrings[421] = new _stStringValue("Mejor clasificación de todos los tiempos", 27);
MemStrings[422] = new _stStringValue("Clasificación actual", 27);
MemStrings[423] = new _stStringValue("Si mantienes tu rango, obtendrás una recompensa.", 27);

// Indices 424 to 436 share 20 and mostly end with \n: 424 and 432 end with two, and 436 with none.
// Joined in index order they give a heading, a blank line, eight rules, another blank line, a
// second heading and three more rules.
MemStrings[424] = new _stStringValue("[FFD2AF]Reglas de batalla básica\n\n", 20);
// Figures in these rules, such as five fights a day and a ten-minute wait, exist only as text.
// Nothing here counts or enforces them.
MemStrings[425] = new _stStringValue("[B2744C]1. Puedes luchar hasta 5 veces al día en la batalla. La cuenta se restablecerá todos los días a medianoche (GMT+9).\n", 20);
MemStrings[426] = new _stStringValue("[B2744C]2. Una vez finalizada la batalla, el usuario que inició el ataque tendrá que esperar 10 minutos para volver a luchar.\n", 20);
MemStrings[427] = new _stStringValue("[B2744C]3. El Campo de batalla tendrá el modo automático de batalla activado.  Las destrezas no podrán utilizarse manualmente.\n", 20);
MemStrings[428] = new _stStringValue("[B2744C]4. Tras la victoria, los rangos se intercambiarán en el caso de que el adversario tenga el rango más alto.\n", 20);
MemStrings[429] = new _stStringValue("[B2744C]5. Si se sobrepasa la duración de la batalla, el asalto será considerado como una derrota.\n", 20);
MemStrings[430] = new _stStringValue("[B2744C]6. No lucharás con usuarios que ya estén librando una batalla\n", 20);
MemStrings[431] = new _stStringValue("[B2744C]7. Todos los días se calculan las clasificaciones a medianoche y recibirás las recompensas en tu buzón.\n", 20);
MemStrings[432] = new _stStringValue("[B2744C]8. Desde medianoche hasta la 1 AM, el acceso al Campo de batalla no está permitido.\n\n", 20);
// Index 433 uses [FFD2AF], the same tag as heading 424. The rule entries around it open with
// [B2744C].
MemStrings[433] = new _stStringValue("[FFD2AF]Recompensas para las mejores clasificaciones de todos los tiempos\n", 20);
MemStrings[434] = new _stStringValue("[B2744C]1. Cada vez que logres un nuevo récord, recibirás una gema como recompensa.\n", 20);
MemStrings[435] = new _stStringValue("[B2744C]2. El valor de las recompensas dependerá de la puntuación de la marca. Como mínimo recibirás una gema.\n", 20);
MemStrings[436] = new _stStringValue("[B2744C]3. Las recompensas para las mejores clasificaciones de todos los tiempos se entregan en el buzón.", 20);

// Indices 437 and 438 are two window titles at 40.
MemStrings[437] = new _stStringValue("Clasificación del Campo de batalla", 40);
MemStrings[438] = new _stStringValue("Registro de batalla", 40);

// Indices 439 to 443 are five short labels at 24. The abbreviations repeat those at 116 to 118
// with a different integer.
MemStrings[439] = new _stStringValue("EXP", 24);
MemStrings[440] = new _stStringValue("Mejorar", 24);
MemStrings[441] = new _stStringValue("ATQ", 24);
MemStrings[442] = new _stStringValue("DEF", 24);
MemStrings[443] = new _stStringValue("PH", 24);

// Indices 444 to 448 repeat action names at 48, and 449 closes the group at 36. Unlike 68 and 397,
// evolving and illuminating sit in separate slots here, 445 and 446.
MemStrings[444] = new _stStringValue("Mejorar", 48);
MemStrings[445] = new _stStringValue("Evolucionar", 48);
MemStrings[446] = new _stStringValue("Iluminar", 48);
MemStrings[447] = new _stStringValue("Combinar", 48);
MemStrings[448] = new _stStringValue("Condecorar", 48);
MemStrings[449] = new _stStringValue("Crecimiento de aliado", 36);

// Indices 450 to 458 are raid labels. Index 455 is a full sentence at 20, and 457 is empty with
// 22.
MemStrings[450] = new _stStringValue("Asalto", 36);
MemStrings[451] = new _stStringValue("Desplegar defensa",34);
MemStrings[452] = new _stStringValue("Defensa\nAliado", 24);
MemStrings[453] = new _stStringValue("Asalto adversario", 48);
MemStrings[454] = new _stStringValue("Restante", 26);
MemStrings[455] = new _stStringValue("Al ser derrotado en la batalla, los potenciadores acumuladores se reducirán en 1 grado.",20);
MemStrings[456] = new _stStringValue("Encontrar adversario", 30);
MemStrings[457] = new _stStringValue("",22);
MemStrings[458] = new _stStringValue("Oro disponible", 22);

// Indices 459 to 472 all hold empty text, with 32, 40 and then 20 for the remaining twelve. Each
// slot still receives its own entry.
MemStrings[459] = new _stStringValue("", 32);
MemStrings[460] = new _stStringValue("", 40);
MemStrings[461] = new _stStringValue("", 20);
MemStrings[462] = new _stStringValue("", 20);
MemStrings[463] = new _stStringValue("", 20);
MemStrings[464] = new _stStringValue("", 20);
MemStrings[465] = new _stStringValue("", 20);
MemStrings[466] = new _stStringValue("", 20);
MemStrings[467] = new _stStringValue("", 20);
MemStrings[468] = new _stStringValue("", 20);
MemStrings[469] = new _stStringValue("", 20);
MemStrings[470] = new _stStringValue("", 20);
MemStrings[471] = new _stStringValue("", 20);
MemStrings[472] = new _stStringValue("", 20);

// Indices 473 and 474 hold the same text with 40 and 28. Indices 475 to 478 repeat labels found at
// 413, 412 and 416.
MemStrings[473] = new _stStringValue("Registro asalto", 40);
MemStrings[474] = new _stStringValue("Registro asalto", 28);
MemStrings[475] = new _stStringValue("Editar formación", 28);
MemStrings[476] = new _stStringValue("Incursiones", 28);
MemStrings[477] = new _stStringValue("Buscar", 28);
MemStrings[478] = new _stStringValue("Restablecer tiempo", 28);
MemStrings[479] = new _stStringValue("Info. asalto", 40);
// Indices 480 and 483 carry the same weekday sentence and differ only in their tags, as do 482 and
// 484. Choosing between the two indices of a pair changes the tags around identical words and
// nothing else.
MemStrings[480] = new _stStringValue("[C5814A]Puedes entrar los [FFDA78]lunes, miércoles, viernes y domingos.", 36);
MemStrings[481] = new _stStringValue("Tiempo", 36);
MemStrings[482] = new _stStringValue("[808080]Puedes entrar los martes, jueves, sábados y domingos.", 36);
MemStrings[483] = new _stStringValue("[808080]Puedes entrar los lunes, miércoles, viernes y domingos.", 36);
MemStrings[484] = new _stStringValue("[C5814A]Puedes entrar los martes, jueves, sábados y domingos.", 36);
// Indices 485 and 486 contain the star character ★, which lies outside ASCII like the accented
// letters. Entries 1312 and 1321 to 1324 use it too.
MemStrings[485] = new _stStringValue("Puedes obtener un Hildi de 1-4★", 28);
MemStrings[486] = new _stStringValue("Puedes obtener herramientas de mejora de equipo de 1-4★", 28);

// Indices 487 and 488 are two area names at 36. Index 489 ends with a colon and no space.
MemStrings[487] = new _stStringValue("Bosque Dowgarf", 36);
MemStrings[488] = new _stStringValue("Oasis Molina", 36);
MemStrings[489] = new _stStringValue("Restante:", 28);

// Index 493 ends with a space after its dash, so following it with the text of 263 gives
// "Dificultad - Media".
MemStrings[490] = new _stStringValue("Mazmorra Diaria", 36);
MemStrings[491] = new _stStringValue("La Mazmorra Diaria se reinicia todos los días a medianoche.", 30);
MemStrings[492] = new _stStringValue("Selecciona la dificultad", 36);
MemStrings[493] = new _stStringValue("Dificultad - ", 34);
MemStrings[494] = new _stStringValue("Bloqueado", 34);


// Indices 495 to 498 are connection and login status lines at 28, and 499 is empty.
MemStrings[495] = new _stStringValue("Conectado al servidor.", 28);
MemStrings[496] = new _stStringValue("Preparando el inicio.", 28);
MemStrings[497] = new _stStringValue("Pulsa en la pantalla", 28);
MemStrings[498] = new _stStringValue("Iniciando sesión.", 28);
MemStrings[499] = new _stStringValue("", 28);

// Indices 500 to 505 are fragments: an empty entry, a lone tag, a percent sign with a space, a tag
// with a word, a tag with a space and an opening parenthesis, and a word with a closing
// parenthesis. Indices 504 and 505 enclose whatever is placed between them.
MemStrings[500] = new _stStringValue("", 26);
MemStrings[501] = new _stStringValue("[FFB563]", 26);
MemStrings[502] = new _stStringValue("% ", 26);
MemStrings[503] = new _stStringValue("[B2744C]Aumento",26);
MemStrings[504] = new _stStringValue("[7FBF55] (", 26);
MemStrings[505] = new _stStringValue("Grado)", 26);

// Index 506 repeats the text of 409 at the same 28.
MemStrings[506] = new _stStringValue("Próx. oportunidad",28);

// Indices 507 to 513 are hall and equipment labels. Indices 510 and 511 repeat the attack and
// defence abbreviations at 26.
MemStrings[507] = new _stStringValue("Sala", 36);
MemStrings[508] = new _stStringValue("Buzón", 22);
MemStrings[509] = new _stStringValue("Asistencia", 18);
MemStrings[510] = new _stStringValue("ATQ", 26);
MemStrings[511] = new _stStringValue("DEF", 26);
MemStrings[512] = new _stStringValue("Durabilidad", 26);
MemStrings[513] = new _stStringValue("Pasiva", 22);

// Indices 515 to 517 make up a counter: 515 + "3" + 516 + "5" + 517 reads "Recuento de despliegue
// (3/5)". Index 519 closes the group at 28.
MemStrings[514] = new _stStringValue("Desplegar arma de defensa", 40);
MemStrings[515] = new _stStringValue("Recuento de despliegue (", 30);
MemStrings[516] = new _stStringValue("/", 30);
MemStrings[517] = new _stStringValue(")", 30);
MemStrings[518] = new _stStringValue("Desplegar arma de asalto", 40);
MemStrings[519] = new _stStringValue("Completar", 28);

// Index 520 contains five \n and so spans six lines. Its closing ellipsis is three ordinary full
// stops.
MemStrings[520] = new _stStringValue("Tras el ocaso de los dioses... Solo quedó un hombre y una mujer en la faz de la tierra.\nLos dos dioses reconstruyeron el mundo asolado y le dieron una nueva vida a Yggdrasil.\nTuvieron cuatro hijos: el primero, Panter,\nel segundo, Nakun, el tercero, Derotuss, y el cuarto, Talaras...\nEn memoria de los caídos en la guerra, erigieron el templo de Hellesylt,\nmientras tanto, el mundo tomaba forma...", 32);
// Index 521 has three \n, giving four lines, and ends with a trailing space.
MemStrings[521] = new _stStringValue("Derotuss, embriagado del deseo de convertirse en el único dios de la creación,\ncometió un error. Mató a sus padres, enfrentándolo con sus hermanos.\nCon la destrucción del templo de Hellesylt, los tres hermanos desterraron a Derotuss a la luna.\nTras agotar sus poderes, los tres se sumieron en un eterno sueño... ", 32);
// Index 522 has two \n, giving three lines, and also ends with a trailing space.
MemStrings[522] = new _stStringValue("Desde entonces, el poder místico de la luz de luna parece haber dotado\na los humanos de la capacidad de sentir la presencia de maná.\nY pasaron siglos... ", 32);
// Index 523 is a one-line episode title at 32, the same value as the story paragraphs around it.
MemStrings[523] = new _stStringValue("Episodio 1: La manzana de Idun", 32);
// Index 524 contains five \n, giving six lines, and a double space inside its third line.
MemStrings[524] = new _stStringValue("La aldea de Sella es un lugar minúsculo y retirado, en el pacífico reino de Derin...\nEste poblado vio crecer a un chaval llamado Cloud, que soñaba desde pequeño con convertirse\nen el caballero del reino.  Estaba acompañado en todo momento de su amigo Erega.\nEn el altar de la aldea de Sella existía una fruta sagrada,\ny se rumoreaba que custodiaba el pueblo con sus poderes divinos.\nEsta fruta ha permanecido intacta desde el nacimiento de los dos jóvenes.", 32);
// Index 525 contains four \n, giving five lines. It includes the guillemets « and », which are
// non-ASCII characters like the accents and rely on the same source encoding.
MemStrings[525] = new _stStringValue("Hasta que un día, Erega, que no mostraba ninguna aptitud por la magia ni motivación,\nse encontró con un antiguo libro que contenía estas palabras: «Un gran poder será otorgado al que la pruebe».\nDando rienda suelta a su deseo de poder, no dudó en devorar la fruta. Pero una fruta tan divina,\ndestinada a proporcionar una magia poderosa a los dioses, resultó ser demasiado para él.\nInvadido por el aluvión mágico de la fruta, Erega desapareció tras reducir la aldea a escombros... ", 32);
// Indices 526 to 528 are download status lines at 26. Index 528 ends with a trailing space.
MemStrings[526] = new _stStringValue("Descomprimiendo los archivos.", 26);
MemStrings[527] = new _stStringValue("Recibiendo los archivos comprimidos.", 26);
MemStrings[528] = new _stStringValue("Conexión completa. ", 26);

// Index 529 is a title at 36, while 530 and 531 open with [FFF5E6] at 30.
MemStrings[529] = new _stStringValue("Advertencia", 36);
MemStrings[530] = new _stStringValue("[FFF5E6]Solamente puedes seleccionar una destreza de la misma categoría.", 30);
MemStrings[531] = new _stStringValue("[FFF5E6]Vale.", 30);

// Index 532 is an uppercase word at 24. Because C# comparison is case-sensitive, it is distinct
// from any mixed-case spelling of the same word.
MemStrings[532] = new _stStringValue("CARGANDO", 24);

// Indices 533 to 535 are three transition messages sharing 24.
MemStrings[533] = new _stStringValue("Entrando en el fuerte.", 24);
MemStrings[534] = new _stStringValue("Pasando a la entrada.", 24);
MemStrings[535] = new _stStringValue("Entrando en la mazmorra.", 24);





			// Index 536 is indented more deeply than earlier statements, which has no effect. It
			// ends with a space after its full stop.
			MemStrings[536] = new _stStringValue("[FFF5E6]Recompensa por logro obtenida. ",30);

			// Indices 537 and 538 are acquisition titles at 36 and 30.
			MemStrings[537] = new _stStringValue("Equipo obtenido", 36);

			MemStrings[538] = new _stStringValue("Soldado obtenido", 30);

			// Indices 539 and 540 share 24 and start with different tags. Both end with a trailing
			// space.
			MemStrings[539] = new _stStringValue("[B5FF62]Todos los aliados están listos para usarse. ", 24);
			MemStrings[540] = new _stStringValue("[FF3917]No está disponible para usarse. ", 24);

			// Indices 541 to 544 hold the four type names singly, and 545 to 550 hold every
			// pairing of two of them, six in all. Indices 551 to 553 hold three triples. Each
			// entry lists types in the order ataque, defensa, equilibrio, apoyo, and all of them
			// share [FFF5E6] and 24.
			MemStrings[541] = new _stStringValue("[FFF5E6]Tipo de ataque", 24);
			MemStrings[542] = new _stStringValue("[FFF5E6]Tipo de defensa", 24);
			MemStrings[543] = new _stStringValue("[FFF5E6]Tipo de equilibrio", 24);
			MemStrings[544] = new _stStringValue("[FFF5E6]Tipo de apoyo", 24);
			MemStrings[545] = new _stStringValue("[FFF5E6]Tipo de ataque, tipo de defensa", 24);
			MemStrings[546] = new _stStringValue("[FFF5E6]Tipo de ataque, tipo de equilibrio", 24);
			MemStrings[547] = new _stStringValue("[FFF5E6]Tipo de ataque, tipo de apoyo", 24);
			MemStrings[548] = new _stStringValue("[FFF5E6]Tipo de defensa, tipo de equilibrio", 24);
			MemStrings[549] = new _stStringValue("[FFF5E6]Tipo de defensa, tipo de apoyo", 24);
			MemStrings[550] = new _stStringValue("[FFF5E6]Tipo de equilibrio, tipo de apoyo", 24);
			MemStrings[551] = new _stStringValue("[FFF5E6]Tipo de ataque, tipo de defensa, tipo de equilibrio", 24);
			MemStrings[552] = new _stStringValue("[FFF5E6]Tipo de ataque, tipo de defensa, tipo de apoyo", 24);
			MemStrings[553] = new _stStringValue("[FFF5E6]Tipo de defensa, tipo de equilibrio, tipo de apoyo", 24);

			// Indices 554 to 556 use 22, and 556 is an abbreviated form. Indices 557 to 559 take
			// 30, 31 and 32 in turn.
			MemStrings[554] = new _stStringValue("ATQ, DEF", 22);
			MemStrings[555] = new _stStringValue("Precisión", 22);
			MemStrings[556] = new _stStringValue("Resist. a estados", 22);
			MemStrings[557] = new _stStringValue("EXP", 30);
			MemStrings[558] = new _stStringValue("ATQ", 31);
			MemStrings[559] = new _stStringValue("DEF", 32);

			// Indices 560 to 566 are battle notices at 19, 20, 21 and 40. Index 564 ends with a
			// trailing space, 565 spans two lines and 566 ends with a space.
			MemStrings[560] = new _stStringValue("Ningún aliado con efectos negativos.", 19);
			MemStrings[561] = new _stStringValue("Ningún aliado para recuperar.", 20);
			MemStrings[562] = new _stStringValue("Ningún aliado para resucitar.", 20);
			MemStrings[563] = new _stStringValue("Ningún enemigo con potenciadores.", 20);
			MemStrings[564] = new _stStringValue("Puedes luchar al doble de velocidad cuando completes los escenarios con 3 estrellas. ", 21);
			MemStrings[565] = new _stStringValue("La batalla\nprogresará automáticamente. ", 21);
			MemStrings[566] = new _stStringValue("Pulsa los iconos para avanzar en la batalla. ", 40);

			// Indices 567 to 569 are battle summary labels at 24. The text of 567 reappears at
			// 1388 and 1394 with 25.
			MemStrings[567] = new _stStringValue("Tiempo de batalla", 24);
			MemStrings[568] = new _stStringValue("Total de EXP obtenido", 24);
			MemStrings[569] = new _stStringValue("Total de oro obtenido", 24);

			// Indices 570 to 577 alternate title and description: even indices are titles at 32
			// and odd indices are descriptions at 18. Indices 571, 573 and 575 each split over two
			// lines.
			MemStrings[570] = new _stStringValue("Crecimiento de aliado", 32);
			MemStrings[571] = new _stStringValue("Utiliza aliados para\nhacer crecer a otro aliado.", 18);
			MemStrings[572] = new _stStringValue("Reforzar equipo", 32);
			MemStrings[573] = new _stStringValue("Mejora o sube el nivel\nde tu equipo.", 18);
			MemStrings[574] = new _stStringValue("Mejorar formación", 32);
			MemStrings[575] = new _stStringValue("Usa oro para mejorar\nlas formaciones.", 18);
			MemStrings[576] = new _stStringValue("Reclutar aliados", 32);
			MemStrings[577] = new _stStringValue("Reculta a nuevos aliados.", 18);

			// Indices 578 to 585 are result-screen buttons at 28. Indices 581 and 582 each span
			// two lines.
			MemStrings[578] = new _stStringValue("Otra vez", 28);
			MemStrings[579] = new _stStringValue("Entrada", 28);
			MemStrings[580] = new _stStringValue("Campo de batalla", 28);
			MemStrings[581] = new _stStringValue("Torre\ndel destino", 28);
			MemStrings[582] = new _stStringValue("Mazmorra\ndiaria", 28);
			MemStrings[583] = new _stStringValue("Siguiente", 28);
			MemStrings[584] = new _stStringValue("Grupo", 28);
			MemStrings[585] = new _stStringValue("Territorio", 28);



			// Indices 586 to 588 describe three battle modes at 25, and 589 repeats the text of
			// 497 with 32.
			MemStrings[586] = new _stStringValue("Usa ataques normales y destrezas.", 25);
			MemStrings[587] = new _stStringValue("Usa principalmente ataques normales.", 25);
			MemStrings[588] = new _stStringValue("Usa principalmente destrezas.", 25);
			MemStrings[589] = new _stStringValue("Pulsa en la pantalla", 32);

			// Indices 590 to 597 are growth-screen slot hints. Indices 596 and 597 have identical
			// text and the same 34.
			MemStrings[590] = new _stStringValue("Grupo", 22);
			MemStrings[591] = new _stStringValue("Crecimiento de aliado", 32);
			MemStrings[592] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]mejorar a un aliado[FFF5E6].", 34);
			MemStrings[593] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]objetos de mejroa.", 34);

			MemStrings[594] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]subir de nivel el equipo.", 34);
			MemStrings[595] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]subir de nivel el material.", 34);

			MemStrings[596] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]combinar el material.", 34);
			MemStrings[597] = new _stStringValue("[FFF5E6]Espacio para [FF7D42]combinar el material.", 34);

			// Indices 598 and 599 hold the same word with the same 25.
			MemStrings[598] = new _stStringValue("Reforzar", 25);
			MemStrings[599] = new _stStringValue("Reforzar", 25);

			// Indices 600 to 611 repeat place and menu labels already stored earlier, each with
			// its own integer here.
			MemStrings[600] = new _stStringValue("Fuerte", 36);
			MemStrings[601] = new _stStringValue("Mazmorra Diaria", 36);

			MemStrings[602] = new _stStringValue("Códice", 30);
			MemStrings[603] = new _stStringValue("Lograr", 30);
			MemStrings[604] = new _stStringValue("Amigos", 22);
			
			MemStrings[605] = new _stStringValue("Campo de batalla", 36);
			MemStrings[606] = new _stStringValue("Tienda", 30);
			MemStrings[607] = new _stStringValue("Mazmorra", 40);
			MemStrings[608] = new _stStringValue("Torre del destino", 36);
			MemStrings[609] = new _stStringValue("Grupo", 30);
			MemStrings[610] = new _stStringValue("Crecimiento de aliado", 30);
			MemStrings[611] = new _stStringValue("Grado", 24);
			
			// Indices 612 to 618 are achievement tabs at 38 with two buttons at 28. The text of
			// 613 reappears at 637.
			MemStrings[612] = new _stStringValue("Logros", 38);
			MemStrings[613] = new _stStringValue("Recibir todos", 28);
			MemStrings[614] = new _stStringValue("Batalla", 38);
			MemStrings[615] = new _stStringValue("Aliado", 38);
			MemStrings[616] = new _stStringValue("Objetos", 38);
			MemStrings[617] = new _stStringValue("Social", 38);
			MemStrings[618] = new _stStringValue("Recibir", 28);

			// Indices 619 to 622 are unit letters each followed by a space, at 30, 30, 25 and 25.
			// "1" + 619 + "5" + 620 gives "1d 5h ", ending in the space from 620.
			MemStrings[619] = new _stStringValue("d ", 30);
			MemStrings[620] = new _stStringValue("h ", 30);
			MemStrings[621] = new _stStringValue("m ", 25);
			MemStrings[622] = new _stStringValue("s ", 25);


			// Index 623 is a complete phrase at 30 covering the under-one-hour case.
			MemStrings[623] = new _stStringValue("Menos de 1 hora", 30);
			
			// Index 624 is a storage-period label at 22.
			MemStrings[624] = new _stStringValue("Periodo de almacenamiento", 22);

			// Index 626 begins with a space and 630 does not, so "3" + 626 gives "3 pc(s)" and "3"
			// + 630 gives "3pc(s)". Indices 627 to 629 also begin with a space.
			MemStrings[625] = new _stStringValue("recibido.", 28);
			MemStrings[626] = new _stStringValue(" pc(s)", 28);
			MemStrings[627] = new _stStringValue(" Oro", 28);
			MemStrings[628] = new _stStringValue(" Puntos", 28);
			MemStrings[629] = new _stStringValue(" Joyas", 28);
			MemStrings[630] = new _stStringValue("pc(s)", 28);
			MemStrings[631] = new _stStringValue("Recibir", 28);
			
			// Indices 632 to 636 are mailbox tabs at 38, and 637 is a button at 28.
			MemStrings[632] = new _stStringValue("Buzón", 38);
			MemStrings[633] = new _stStringValue("Bienes", 38);
			MemStrings[634] = new _stStringValue("Invocar", 38);
			MemStrings[635] = new _stStringValue("Llave de entrada", 38);
			MemStrings[636] = new _stStringValue("Punto de honor", 38);

			MemStrings[637] = new _stStringValue("Recibir todos", 28);

			// Indices 638 to 643 are short labels at 24 to 32, several of them repeating words
			// stored earlier.
			MemStrings[638] = new _stStringValue("Tiempo", 32);
			MemStrings[639] = new _stStringValue("Vale", 32);
			
			MemStrings[640] = new _stStringValue("Grado", 24);
			
			MemStrings[641] = new _stStringValue("Entrada", 30);
			MemStrings[642] = new _stStringValue("Tienda", 31);
			MemStrings[643] = new _stStringValue("Asalto", 32);
			


			// Indices 644 to 652 all use 16. Indices 645 and 651 are empty, and 652 is an
			// uppercase word.
			MemStrings[644] = new _stStringValue("Información", 16);

			MemStrings[645] = new _stStringValue("", 16);
			MemStrings[646] = new _stStringValue("Cancelar", 16);
			MemStrings[647] = new _stStringValue("Terminar ahora", 16);
			MemStrings[648] = new _stStringValue("Desplegar protección", 16);

			MemStrings[649] = new _stStringValue("Elaborar", 16);
			MemStrings[650] = new _stStringValue("Mejorar", 16);
			MemStrings[651] = new _stStringValue("", 16);
			MemStrings[652] = new _stStringValue("MÁX", 16);


			// Indices 653 to 660 reappear partly at 680 to 690 and 721 to 724 with other integers.
			// For example, the text of 653 is written again at 685 with 32 and at 721 with 26.
			MemStrings[653] = new _stStringValue("Disponible en: ", 26);
			MemStrings[654] = new _stStringValue("DEF", 32);
			MemStrings[655] = new _stStringValue("Durabilidad", 32);
			MemStrings[656] = new _stStringValue("Límite ATQ", 32);
			MemStrings[657] = new _stStringValue("Límite DEF", 32);
			MemStrings[658] = new _stStringValue("Restricciones de aumento de nivel", 32);
			MemStrings[659] = new _stStringValue("unidad(es)", 32);
			MemStrings[660] = new _stStringValue("Grado", 32);

			// Index 661 holds two lines, 662 ends with \n, 663 ends with a dash and a space, and
			// 664 is a single word.
			MemStrings[661] = new _stStringValue("Fabricar\nlibro de destrezas", 26);
			MemStrings[662] = new _stStringValue("3 estrellas\n", 32);
			MemStrings[663] = new _stStringValue("3 estrellas - ", 32);
			MemStrings[664] = new _stStringValue("Estrella", 32);

			// Indices 665 to 667 are rare-crafting labels at 32. Index 666 is a lone dash.
			MemStrings[665] = new _stStringValue("Fabricar equipo raro", 32);
			MemStrings[666] = new _stStringValue("-", 32);
			MemStrings[667] = new _stStringValue("Se puede fabricar", 32);

			// Indices 668 to 672 are production rates at 32. Index 671 ends with a trailing space
			// that its copy at 687 lacks.
			MemStrings[668] = new _stStringValue("Oro/Mín.", 32);
			MemStrings[669] = new _stStringValue("Oro máx.", 32);
			MemStrings[670] = new _stStringValue("PH/Mín.", 32);
			MemStrings[671] = new _stStringValue("PH máx. ", 32);
			MemStrings[672] = new _stStringValue("Reliquias",32);

			// Index 674 begins with a space, so a count placed before it stays separated from the
			// word.
			MemStrings[673] = new _stStringValue("Tiempo",32);

			MemStrings[674] = new _stStringValue(" Gr. Cofre",32);

			// Indices 675 to 679 are unit letters without spaces at 24, unlike 619 to 622, which
			// carry a trailing space.
			MemStrings[675] = new _stStringValue("d",24);
			MemStrings[676] = new _stStringValue("h", 24);
			MemStrings[677] = new _stStringValue("m", 24);
			MemStrings[678] = new _stStringValue("s", 24);
			MemStrings[679] = new _stStringValue("Completar", 24);
			
			// Indices 680 to 690 repeat weapon-info labels from 654 to 660, several with different
			// integers.
			MemStrings[680] = new _stStringValue("DEF", 30);
			MemStrings[681] = new _stStringValue("Durabilidad", 30);
			MemStrings[682] = new _stStringValue("Límite ATQ", 30);
			MemStrings[683] = new _stStringValue("Límite DEF", 30);
			MemStrings[684] = new _stStringValue("unidad(es)",32);
			MemStrings[685] = new _stStringValue("Disponible en: ",32);
			
			MemStrings[686] = new _stStringValue("PH/Mín.", 32);
			MemStrings[687] = new _stStringValue("PH máx.", 32);
			MemStrings[688] = new _stStringValue("m", 32);
			MemStrings[689] = new _stStringValue("Restricciones de aumento de nivel",32);
			MemStrings[690] = new _stStringValue("Grado",32);
			
			// Indices 691 to 699 repeat the crafting labels from 661 to 672. Index 691 is on one
			// line where 661 has two, and 692 has no trailing \n where 662 has one.
			MemStrings[691] = new _stStringValue("Fabricar libro de destrezas", 32);
			MemStrings[692] = new _stStringValue("3 estrellas", 32);
			MemStrings[693] = new _stStringValue("3 estrellas - ",32);
			MemStrings[694] = new _stStringValue("Estrella",32);

			MemStrings[695] = new _stStringValue("Fabricar equipo raro", 32);
			MemStrings[696] = new _stStringValue("-", 32);
			MemStrings[697] = new _stStringValue("Se puede fabricar",32);
			MemStrings[698] = new _stStringValue("Reliquias",32);

			MemStrings[699] = new _stStringValue("Grado", 32);
			
			// 보상 리스트 출력 관련
			
			MemStrings[700] = new _stStringValue(" Oro[FFF5E6] obtenido.\n",30);
			MemStrings[701] = new _stStringValue(" Puntos de honor[FFF5E6] obtenidos.\n",30);
			MemStrings[702] = new _stStringValue(" Joyas[FFF5E6] obtenidas.\n",30);
			MemStrings[703] = new _stStringValue(" EXP[FFF5E6] obtenida.\n",30);
			MemStrings[704] = new _stStringValue(" [FF7D42]posibilidad(es) de invocar a un aliado de 1-4 estrellas[FFF5E6] obtenidas.", 30);
			MemStrings[705] = new _stStringValue(" [FF7D42]posibilidad(es) de invocar un equipo de 1-4 estrellas[FFF5E6] obtenidas.", 30);
			// Index 706 is a single reward heading at 28.
			MemStrings[706] = new _stStringValue("Recompensa",28);
			
			MemStrings[707] = new _stStringValue("Vale",30);
			
			// Indices 708 to 714 form a notice group. Index 709 spans two lines, and the two
			// entries at 710 and 714 hold the same word at 25.
			MemStrings[708] = new _stStringValue("Dorothy", 38);
			MemStrings[709] = new _stStringValue("¡Has completado una misión, soldado!\n¿Te gustaría ver los resultados?",28);
			MemStrings[710] = new _stStringValue("Vale", 25);
			MemStrings[711] = new _stStringValue("Cerrar", 25);
			MemStrings[712] = new _stStringValue("Se produjo un fallo en la conexión con el servidor.", 25);
			MemStrings[713] = new _stStringValue("[FFF5E6]Se ha perdido la conexión con el servidor.", 25);
			MemStrings[714] = new _stStringValue("Vale", 25);

			// Indices 715 to 718 are a reconnect prompt. Index 719 begins with a space and ends
			// with \n, and 720 is empty.
			MemStrings[715] = new _stStringValue("Advertencia", 24);
			MemStrings[716] = new _stStringValue("[FFF5E6]¿Volver a conectar con el servidor?", 25);
			MemStrings[717] = new _stStringValue("Volver a conectar", 25);
			MemStrings[718] = new _stStringValue("Cancelar", 25);
			MemStrings[719] = new _stStringValue(" obtenido/a.\n", 30);
			MemStrings[720] = new _stStringValue("", 30);

			// Indices 721 to 724 repeat rate labels from 653, 668 and 669. Index 724 is a lone
			// unit letter at 32.
			MemStrings[721] = new _stStringValue("Disponible en: ", 26);
			MemStrings[722] = new _stStringValue("Oro/Mín.", 32);
			MemStrings[723] = new _stStringValue("Oro máx.", 32);
			MemStrings[724] = new _stStringValue("m", 32);

			// Index 725 is an instant-finish label. Indices 726 and 727 are single unit letters at
			// 32.
			MemStrings[725] = new _stStringValue("Terminación instantánea", 32);
			MemStrings[726] = new _stStringValue("m", 32);
			MemStrings[727] = new _stStringValue("h", 32);

			// Index 728 is empty with 25. Index 729 ends with \n and is repeated word for word at
			// 1384.
			MemStrings[728] = new _stStringValue("", 25);
			MemStrings[729] = new _stStringValue("Llave(s)[FFF5E6] obtenida(s).\n", 30);

			// Indices 730 to 733 are crafting titles. Indices 731 and 733 share text with 30 and
			// 36.
			MemStrings[730] = new _stStringValue("Fabricar equipo", 36);
			MemStrings[731] = new _stStringValue("Fabricar libro de destrezas", 30);

			MemStrings[732] = new _stStringValue("Fabricar equipo raro", 30);
			MemStrings[733] = new _stStringValue("Fabricar libro de destrezas", 36);

			// Indices 734 to 738 are five category words at 34, in the order noted against 349 to
			// 353.
			MemStrings[734] = new _stStringValue("ATQ",34);
			MemStrings[735] = new _stStringValue("DEF",34);
			MemStrings[736] = new _stStringValue("Recuperación",34);
			MemStrings[737] = new _stStringValue("Maldición",34);
			MemStrings[738] = new _stStringValue("Resistencia",34);

			// Index 739 is a star followed by \n, so "5" + 739 gives "5★" and then a line break.
			MemStrings[739] = new _stStringValue("★\n",30);
			// Indices 740 to 744 and 745 to 749 hold the same five book names, at 30 and 26.
			MemStrings[740] = new _stStringValue("Libro de ATQ",30);
			MemStrings[741] = new _stStringValue("Libro de DEF",30);
			MemStrings[742] = new _stStringValue("Libro de recuperación",30);
			MemStrings[743] = new _stStringValue("Libro de maldición",30);

			MemStrings[744] = new _stStringValue("Libro de resistencia",30);
			MemStrings[745] = new _stStringValue("Libro de ATQ",26);
			MemStrings[746] = new _stStringValue("Libro de DEF",26);
			MemStrings[747] = new _stStringValue("Libro de recuperación",26);
			MemStrings[748] = new _stStringValue("Libro de maldición",26);

			MemStrings[749] = new _stStringValue("Libro de resistencia",26);
			// Index 750 begins with a space. The word at 751 recurs at 763 and 777 at the same 32.
			MemStrings[750] = new _stStringValue(" Opción al azar",26);
			MemStrings[751] = new _stStringValue("Atrás",32);
			MemStrings[752] = new _stStringValue("Elaborar",32);
			MemStrings[753] = new _stStringValue("(Normal)",34);
			MemStrings[754] = new _stStringValue("(Raro)",34);
			MemStrings[755] = new _stStringValue("Seleccionar",28);
			MemStrings[756] = new _stStringValue("Descartar", 28);

			// Index 757 repeats the text of 665 at 36. Index 758 carries its tag and number as
			// fixed text.
			MemStrings[757] = new _stStringValue("Fabricar equipo raro", 36);
			MemStrings[758] = new _stStringValue("[4FB5E9]7 estrellas", 34);

			MemStrings[759] = new _stStringValue("Arma rara", 34);
			MemStrings[760] = new _stStringValue("Armadura rara", 34);
			MemStrings[761] = new _stStringValue("Accesorio raro", 34);
			MemStrings[762] = new _stStringValue("Dar dotes y opciones al azar", 26);
			MemStrings[763] = new _stStringValue("Atrás", 32);

			// Index 764 is a crafting button at 32, and 765 is a weapon-improvement title at 36.
			MemStrings[764] = new _stStringValue("Fabricar", 32);
			MemStrings[765] = new _stStringValue("Mejorar arma de asalto", 36);


			// Indices 766 to 781 are weapon screens. Indices 768 and 769 have identical text and
			// integer, and 773 and 774 end with a colon and a space.
			MemStrings[766] = new _stStringValue("Arma de ataque", 30);
			MemStrings[767] = new _stStringValue("Arma de defensa", 30);
			MemStrings[768] = new _stStringValue("Mejorar arma", 36);

			MemStrings[769] = new _stStringValue("Mejorar arma", 36);
			MemStrings[770] = new _stStringValue("ATQ", 28);
			MemStrings[771] = new _stStringValue("DEF", 28);
			MemStrings[772] = new _stStringValue("PH", 28);
			MemStrings[773] = new _stStringValue("Tiempo de mejora: ", 34);
			MemStrings[774] = new _stStringValue("Tiempo de aumento de nivel: ", 34);
			MemStrings[775] = new _stStringValue("Mejorar", 32);
			MemStrings[776] = new _stStringValue("Subir de nivel", 32);
			MemStrings[777] = new _stStringValue("Atrás", 32);
			MemStrings[778] = new _stStringValue("Info. arma",36);
			MemStrings[779] = new _stStringValue("ATQ",28);
			MemStrings[780] = new _stStringValue("DEF",28);
			MemStrings[781] = new _stStringValue("PH",28);

			// Indices 782 and 783 hold the same title at 36, and 784 is an acquisition label at
			// 30.
			MemStrings[782] = new _stStringValue("Promoción de arma", 36);
			MemStrings[783] = new _stStringValue("Promoción de arma", 36);
			MemStrings[784] = new _stStringValue("Reliquia obtenida",30);

			// Index 785 ends with "x " and a space, so "10" after it gives "[FF7D42]Joya x 10";
			// index 787 follows the same pattern. Indices 786 and 788 are empty, and 789 is only a
			// tag.
			MemStrings[785] = new _stStringValue("[FF7D42]Joya x ",34);
			MemStrings[786] = new _stStringValue("",30);
			MemStrings[787] = new _stStringValue("[FF7D42]Punto de honor x ",34);
			MemStrings[788] = new _stStringValue("",30);
			MemStrings[789] = new _stStringValue("[FF7D42]",34);

			// Index 790 is a lowercase sentence fragment. Indices 791 to 799 all hold empty text
			// with 25.
			MemStrings[790] = new _stStringValue("ha fallado.",27);
			MemStrings[791] = new _stStringValue("",25);
			MemStrings[792] = new _stStringValue("",25);
			MemStrings[793] = new _stStringValue("",25);
			MemStrings[794] = new _stStringValue("",25);
			MemStrings[795] = new _stStringValue("",25);
			MemStrings[796] = new _stStringValue("",25);
			MemStrings[797] = new _stStringValue("",25);
			MemStrings[798] = new _stStringValue("",25);
			MemStrings[799] = new _stStringValue("",25);

			// Indices 800 to 815 are result-screen labels. Indices 801 and 802 each span two
			// lines, and 804 is a lowercase fragment.
			MemStrings[800] = new _stStringValue("Territorio", 32);
			MemStrings[801] = new _stStringValue("Torre\ndel Destino",32);
			MemStrings[802] = new _stStringValue("Mazmorra\nDiaria",32);
			MemStrings[803] = new _stStringValue("Objeto obtenido", 36);
			MemStrings[804] = new _stStringValue("ha sido obtenido.", 32);
			MemStrings[805] = new _stStringValue("Material obtenido", 36);
			MemStrings[806] = new _stStringValue("Oro obtenido", 36);
			MemStrings[807] = new _stStringValue("Oro", 32);
			MemStrings[808] = new _stStringValue("", 30);
			MemStrings[809] = new _stStringValue("Joyas obtenidas", 36);
			MemStrings[810] = new _stStringValue("Joyas", 32);
			MemStrings[811] = new _stStringValue("Puntos de honor obtenidos", 36);
			MemStrings[812] = new _stStringValue("Punto de honor", 32);
			MemStrings[813] = new _stStringValue("Entrada", 32);
			MemStrings[814] = new _stStringValue("Otra vez", 32);
			MemStrings[815] = new _stStringValue("Siguiente", 32);
			// Indices 816 to 832 are story dialogue at 32. The short entries at 816, 819 and 824
			// hold single names, and the longer entries between them hold spoken lines, several
			// with \n, ellipses and the opening marks ¡ and ¿.
			MemStrings[816] = new _stStringValue("Erega", 32);
			MemStrings[817] = new _stStringValue("He estado esperando este momento.\nAniquilaré a cualquiera que se interponga en mi camino.", 32);
			MemStrings[818] = new _stStringValue("¡Acabad con todo!", 32);
			MemStrings[819] = new _stStringValue("Cloud", 32);
			MemStrings[820] = new _stStringValue("¡Intruso! ¡Todos a sus posiciones de ataque!", 32);
			MemStrings[821] = new _stStringValue("Y tú... ¿Quién eres tú? ¿Erega?\n¿Qué haces aquí?", 32);
			MemStrings[822] = new _stStringValue("¡Cloud! Cuánto tiempo, chaval...  No te pongas en mi camino.", 32);
			MemStrings[823] = new _stStringValue("Erega, ¡para!", 32);
			MemStrings[824] = new _stStringValue("Yubin", 32);
			MemStrings[825] = new _stStringValue("Erega no está siendo él mismo en estos momentos.\nPrimero debemos detenerlo. ¡Los aldeanos están en peligro!", 32);
			MemStrings[826] = new _stStringValue("¿Eso es todo, Cloud?", 32);
			MemStrings[827] = new _stStringValue("¡Insensato!", 32);
			MemStrings[828] = new _stStringValue("No podemos subestimar su poder.\nDebemos hacer todo lo que está en nuestras manos para detener a Erega.", 32);
			MemStrings[829] = new _stStringValue("Despierta, Yubin.\n¡Detente, Erega! Dime, ¿por qué haces esto?", 32);
			MemStrings[830] = new _stStringValue("Ja, ja, ja, ja... Insensato, ya no me tiemblan las rodillas como antes.", 32);
			MemStrings[831] = new _stStringValue("La fruta me ha concedido nuevos poderes... He vuelto a nacer.", 32);
			MemStrings[832] = new _stStringValue("Eres un inepto.  ¡Acabemos con esto!", 32);

			// Index 833 matches the text of 700 without the closing \n, and it uses 32 instead of
			// 30.
			MemStrings[833] = new _stStringValue(" Oro[FFF5E6] obtenido.",32);
			
			// Indices 834 to 837 are dungeon-entry errors. Index 834 ends with a trailing space.
			MemStrings[834] = new _stStringValue("Se ha producido un error al entrar en la mazmorra. ", 36);
			MemStrings[835] = new _stStringValue("Ya has completado esta mazmorra.", 30);
			MemStrings[836] = new _stStringValue("Vale", 30);
			MemStrings[837] = new _stStringValue("Deberás completar la mazmorra anterior.", 30);

			// Index 841 ends with a space after its first word, so its sentence continues with
			// whatever follows it. The level of 40 in index 844 is only text.
			MemStrings[838] = new _stStringValue("No se puede luchar.", 36);
			MemStrings[839] = new _stStringValue("[FFF5E6]El adversario está librando una batalla.", 30);
			MemStrings[840] = new _stStringValue("[FFF5E6]No se ha asignado ningún aliado.\nComienza después de desplegar los aliados.", 30);
			MemStrings[841] = new _stStringValue("[FFF5E6]Todavía ", 30);
			MemStrings[842] = new _stStringValue("Cancelar", 30);
			MemStrings[843] = new _stStringValue("No se puede mejorar. ", 36);
			MemStrings[844] = new _stStringValue("El nivel máx. para las formaciones es 40.", 30);

			// Indices 845 and 846 are formation errors at 36 and 30. Index 846 ends with a space.
			MemStrings[845] = new _stStringValue("Se ha producido un error al desplegar la formación.", 36);
			MemStrings[846] = new _stStringValue("No puedes desplegar este soldado. ", 30);
			
			// Indices 848 and 853 hold identical text at 30. The title at 847 is also stored at
			// 939 and 1339, with 36, 36 and 30.
			MemStrings[847] = new _stStringValue("No se puede entrar", 36);
			MemStrings[848] = new _stStringValue("[FFF5E6]Si no hay un héroe desplegado en la formación,\nno [CB2F18]podrás entrar[FFF5E6].", 30);
			MemStrings[849] = new _stStringValue("No se puede desplegar aquí.", 30);

			// The eight-character limit in index 851 is only text; nothing here checks the length
			// of a nickname.
			MemStrings[850] = new _stStringValue("Se ha producido un error al crear el apodo.", 36);
			MemStrings[851] = new _stStringValue("Introducir un apodo de hasta 8 caracteres.", 30);

			// Index 852 spans two lines and ends with a space. It is followed by the copy of 848.
			MemStrings[852] = new _stStringValue("[FFF5E6]Entrar después de completar todos los escenarios\ncon la dificultad previa. ", 30);
			MemStrings[853] = new _stStringValue("[FFF5E6]Si no hay un héroe desplegado en la formación,\nno [CB2F18]podrás entrar[FFF5E6].", 30);

			// Indices 854 to 856 form one notice: a title at 36, a two-line message with two tags
			// at 30, and a visit button at 30.
			MemStrings[854] = new _stStringValue("Aviso", 36);
			MemStrings[855] = new _stStringValue("[FF7D42]La Mazmorra Infernal se ha abierto.\n[FFF5E6]¿Deseas visitarla?", 30);
			MemStrings[856] = new _stStringValue("Visitar", 30);


			// Index 857 is a two-line message at 30, close in meaning to 837 and 961 but stored
			// separately.
			MemStrings[857] = new _stStringValue("[FFF5E6]Para entrar deberás completar\nla mazmorra anterior.", 30);

			// Index 858 spans two lines. Index 859 repeats the words of 161 with a leading tag and
			// 30.
			MemStrings[858] = new _stStringValue("[FFF5E6]No puedes aceptar porque\ntu lista de amigos está llena.", 30);
			MemStrings[859] = new _stStringValue("[FFF5E6]Puedes quitar hasta 10 amigos al día.", 30);

			// Indices 860 to 862 are friend-search messages, each opening with [FFF5E6] at 30.
			MemStrings[860] = new _stStringValue("[FFF5E6]No puedes buscarte a ti mismo", 30);
			MemStrings[861] = new _stStringValue("[FFF5E6]Este usuario ya ha sido guardado como amigo.", 30);

			MemStrings[862] = new _stStringValue("[FFF5E6]Este usuario está esperando que aceptes la invitación de amistad.", 30);
			// Indices 864 and 865 read as one sentence split around a value: 864 ends with a tag
			// and a space, and 865 begins with a space. So 864 + "50" + 865 gives "...necesitas
			// [FF7D42] 50 joyas[FFF5E6]." followed by a line break and "Restablecer?".
			MemStrings[863] = new _stStringValue("Restablecer destreza",36);
			MemStrings[864] = new _stStringValue("[FFF5E6]Para restablecer las destrezas necesitas [FF7D42] ", 30);
			MemStrings[865] = new _stStringValue(" joyas[FFF5E6].\nRestablecer?", 30);

			MemStrings[866] = new _stStringValue("Restablecer", 30);

			// Indices 867 to 869 are skill errors: a title at 36 and two messages at 30.
			MemStrings[867] = new _stStringValue("Error de destreza.",36);
			MemStrings[868] = new _stStringValue("Puntos de destreza insuficientes", 30);
			MemStrings[869] = new _stStringValue("Seleccionar todas las destrezas globales.", 30);

			// Index 870 is a title at 36. Index 871 spans two lines with three tags.
			MemStrings[870] = new _stStringValue("No se puede añadir.",36);
			MemStrings[871] = new _stStringValue("[FFF5E6]No puedes asignar un libro de destrezas con el mismo\nefecto que las destrezas pasivas del aliado [CB2F18]simultáneamente[FFF5E6].", 30);

			// Index 873 is only a tag, and 874 begins with " de oro". So 873 + "1200" + 874 gives
			// "[FFDCA5]1200 de oro[F5693F] - ¿Vender por este precio?".
			MemStrings[872] = new _stStringValue("Vender equipo", 36);
			MemStrings[873] = new _stStringValue("[FFDCA5]", 30);
			MemStrings[874] = new _stStringValue(" de oro[F5693F] - ¿Vender por este precio?", 30);

			// Indices 875 to 877 are leader messages at 30, each opening with [FFF5E6].
			MemStrings[875] = new _stStringValue("[FFF5E6]Este es el líder actual de los aliados. ", 30);
			MemStrings[876] = new _stStringValue("[FFF5E6]¿Deseas nombrar como líder al aliado que has seleccionado?", 30);

			MemStrings[877] = new _stStringValue("[FFF5E6]No puedes vender al líder de los aliados.", 30);

			// Index 879 ends with a tag, and 880 continues the sentence over three lines.
			MemStrings[878] = new _stStringValue("[FFF5E6]Puede ser vendido.", 36);
			MemStrings[879] = new _stStringValue("[FFF5E6]Recibirás [FF7D42]",30);
			MemStrings[880] = new _stStringValue("de oro\n[FFF5E6]al vender al aliado seleccionado.\n¿Vender?",30);

			// Indices 881 to 888 are inventory and equipment messages. The cost of five jewels in
			// 885 is only text, and 887 begins with a space.
			MemStrings[881] = new _stStringValue("[FFF5E6]No puedes añadir nada más.",30);
			MemStrings[882] = new _stStringValue("Esta función está siendo preparada.",30);
			MemStrings[883] = new _stStringValue("¿Deseas ampliar los espacios de objeto?",30);
			MemStrings[884] = new _stStringValue("[FFF5E6]La asignación hará\nque desaparezca el equipo existente.\n¿Asignar? ",30);
			MemStrings[885] = new _stStringValue("[FFCE81]Para descartarte del equipo[4FB5E9] se gastarán 5 joyas[FFCE81].\n¿Descartar?  ",30);
			MemStrings[886] = new _stStringValue("Descartar",30);
			MemStrings[887] = new _stStringValue(" No se puede descartar porque no hay espacios vacíos.\nVuélvelo a intentarlo con un espacio vacío.",30);
			MemStrings[888] = new _stStringValue("No se puede mejorar más. ", 30);

			// Index 890 is a lone tag like 873. Index 892 begins and ends with a space.
			MemStrings[889] = new _stStringValue("Resultados de la promoción", 36);
			MemStrings[890] = new _stStringValue("[FFDCA5]",30);
			MemStrings[891] = new _stStringValue("Objeto/s obtenido/s.", 30);
			MemStrings[892] = new _stStringValue(" ¿Deseas ampliar los espacios de soldado? ", 30);

			// Indices 893 to 900 alternate opening and closing halves around a level. Because 893
			// ends with a space and 894 begins with one, 893 + "15" + 894 gives "...El nivel del
			// jugador 15 es accesible." followed by two line breaks and the hint. The pairs
			// 895/896, 897/898 and 899/900 have the same shape.
			MemStrings[893] = new _stStringValue("[FFF5E6]No puedes entrar en la Torre del Destino.\n[FF7D42]El nivel del jugador ",30);
			MemStrings[894] = new _stStringValue(" es accesible.\n\n[FF7D42]Obtén objetos más preciados a medida que vas subiendo en la torre.",30);
			MemStrings[895] = new _stStringValue("[FFF5E6]No puedes entrar en la aldea.\n[FF7D42]El nv. de jugador  ", 30);
			MemStrings[896] = new _stStringValue(" desbloqueará la entrada.\n\n[FF7D42]Envía a los aliados a encontrar oro\ny hazte con el oro de otros usuarios en las Batallas de asalto.", 30);
			MemStrings[897] = new _stStringValue("[FFF5E6]No puedes entrar en el Campo de batalla.\n[FF7D42]El nv. del jugador ", 30);
			MemStrings[898] = new _stStringValue(" desblqueará la entrada.\n\n[FF7D42]Gana joyas luchando contra otros jugadores.", 30);
			MemStrings[899] = new _stStringValue("[FFF5E6]No puedes entrar en la Mazmorra diaria.\n[FF7D42]El nv. de jugador ", 30);
			MemStrings[900] = new _stStringValue(" desblqueará la entrada.\n\n[FF7D42]¡Obtén recompensas para crecer rápidamente en las Mazmorras diarias!", 30);
			// Indices 901 to 903 are startup and login messages. Index 901 opens with a tag that
			// its counterpart at 496 lacks.
			MemStrings[901] = new _stStringValue("[FFF5E6]Preparando el inicio.", 30);
			MemStrings[902] = new _stStringValue("Se ha producido un error al iniciar sesión.", 36);
			MemStrings[903] = new _stStringValue("Introduce tu ID.", 30);

			// 904 + "5" + 905 gives "...[FF7D42]nivel de castillo 5 [FFF5E6]se desbloqueará"
			// followed by a line break. Index 905 uses 25 rather than 30.
			MemStrings[904] = new _stStringValue("[FFF5E6]Los asaltos todavía están bloqueados.\nCuando llegues al [FF7D42]nivel de castillo ", 30);
			MemStrings[905] = new _stStringValue(" [FFF5E6]se desbloqueará\nla entrada a los asaltos. ", 25);

			// Indices 906 and 908 hold the same word with 26 and 30. Indices 907 and 909 both
			// begin with a space and span two lines.
			MemStrings[906] = new _stStringValue("Insuficiente", 26);
			MemStrings[907] = new _stStringValue(" [FFF5E6]No tienes suficientes joyas.\nDeseas recargar las joyas? ", 30);
			MemStrings[908] = new _stStringValue("Insuficiente", 30);
			MemStrings[909] = new _stStringValue(" [FFF5E6]No tienes suficiente oro.\nDeseas recargar el oro? ", 30);

			// Indices 910 to 912 are shortage prompts. Indices 911 and 912 begin with a space and
			// span three lines.
			MemStrings[910] = new _stStringValue("Llaves insuficientes",31);
			MemStrings[911] = new _stStringValue(" [FFF5E6]No tienes suficientes llaves de entrada.\n¿Deseas visitar la tienda para\ncomprar más llaves?",30);
			MemStrings[912] = new _stStringValue(" [FFF5E6]El inventorio de equipo está lleno.\nNo puedes comprar más equipo.\n¿Deseas ir al inventario?",30);

			// Index 914 is a lone tag. Index 915 holds a tag, a space, a line break, a space and
			// another tag, so it joins a preceding and a following piece across a line.
			MemStrings[913] = new _stStringValue("Comprar", 36);
			MemStrings[914] = new _stStringValue("[FFF5E6]", 30);
			MemStrings[915] = new _stStringValue("[FFF5E6] \n [FF7D42]", 30);
			MemStrings[916] = new _stStringValue("[FFF5E6]\n¿Deseas comprar este objeto?", 30);

			// Indices 917 to 919 are purchase results. Index 919 spans three lines.
			MemStrings[917] = new _stStringValue("Completar", 26);
			MemStrings[918] = new _stStringValue("[FFF5E6]Has completado la transacción.",30);
			MemStrings[919] = new _stStringValue("[FFF5E6]Ya has superado el\nnúmero máximo de compras permitido\npara este producto.",30);

			// Index 920 has the same text and integer as 937.
			MemStrings[920] = new _stStringValue("Se ha producido un error al combinar", 36);

			// Indices 921 to 924 are combine errors. The texts of 922 and 924 are repeated at 928
			// and 929.
			MemStrings[921] = new _stStringValue("[FFF5E6]No puedes combinar al líder de los aliados.", 30);
			MemStrings[922] = new _stStringValue("[FFF5E6]Quita los aliados asignados en este espacio.", 30);
			MemStrings[923] = new _stStringValue("[FFF5E6]El grado es distinto al del aliado equipado.", 30);
			MemStrings[924] = new _stStringValue("[FFF5E6]Los aliados desplegados en la defensa\nno pueden usarse como material.", 30);

			// Indices 925 to 931 are improvement errors. Indices 926 and 931 hold identical text
			// at 30.
			MemStrings[925] = new _stStringValue("Se ha producido un error al mejorar.", 36);
			MemStrings[926] = new _stStringValue("[FFF5E6]Añade el aliado como material.", 30);

			MemStrings[927] = new _stStringValue("[FFF5E6]No puedes utilizar al líder de los aliados como material.", 30);
			MemStrings[928] = new _stStringValue("[FFF5E6]Quita los aliados asignados en este espacio.", 30);
			MemStrings[929] = new _stStringValue("[FFF5E6]Los aliados desplegados en la defensa\nno pueden usarse como material.",30);
			MemStrings[930] = new _stStringValue("[FFF5E6]No puedes utilizar este soldado como material.",30);
			MemStrings[931] = new _stStringValue("[FFF5E6]Añade el aliado como material.",30);
			
			// Indices 932 and 933 are slot and limit messages at 30. Index 933 spans two lines.
			MemStrings[932] = new _stStringValue("[FFF5E6]Añade el aliado para evolucionar y combinar.",30);
			MemStrings[933] = new _stStringValue("[FFF5E6]Los aliados con mejora máx.\nno pueden mejorarse.",30);

			// Indices 934 to 936 are material messages at 30, each opening with [FFF5E6].
			MemStrings[934] = new _stStringValue("[FFF5E6]No puedes utilizar a este soldado.",30);
			MemStrings[935] = new _stStringValue("[FFF5E6]Añade el aliado para mejorarlo.",30);
			MemStrings[936] = new _stStringValue("[FFF5E6]Añade el soldado como material.",30);
			
			// Index 937 duplicates 920 in both text and integer.
			MemStrings[937] = new _stStringValue("Se ha producido un error al combinar", 36);
			
			// Index 938 spans two lines and uses 25, lower than the 30 around it.
			MemStrings[938] = new _stStringValue("[FFF5E6]El aliado es diferente\ndel aliado asignado como material.",25);
			
			// Index 940 is empty, and 941 begins with a space, so a level placed before it stays
			// separated from " o mayor".
			MemStrings[939] = new _stStringValue("No se puede entrar", 36);
			MemStrings[940] = new _stStringValue("",30);
			MemStrings[941] = new _stStringValue(" o mayor\n[FFF5E6]es necesario para entrar en los asaltos.",30);
			// Indices 942 and 943 are a search error. Index 943 spans two lines and carries a tag
			// near its end.
			MemStrings[942] = new _stStringValue("Error en búsqueda", 36);
			MemStrings[943] = new _stStringValue("Puedes entrar en los asaltos\ndespués de formar una [FFF5E6]defensa.",30);
			// Indices 944 to 946 have the same shape as 939 to 941: a title, an empty entry and a
			// suffix that begins with a space.
			MemStrings[944] = new _stStringValue("No se puede usar", 36);
			MemStrings[945] = new _stStringValue("",30);
			MemStrings[946] = new _stStringValue(" [FFF5E6]desbloqueará esta función.",30);

			// Indices 947 to 950 are raid time and count messages. Indices 948 to 950 each span
			// two lines.
			MemStrings[947] = new _stStringValue("Tiempo agotado", 36);
			MemStrings[948] = new _stStringValue("[FFF5E6]Se ha agotado el tiempo de los asaltos\nAhora pasarás a la pantalla de los asaltos.",30);
			MemStrings[949] = new _stStringValue("[FFF5E6]Ya has utilizado todas las oportunidades\nen los asaltos por hoy.",30);
			MemStrings[950] = new _stStringValue("[FFF5E6]No se ha asignado ningún soldado.\nEntra después de desplegar a un soldado.",30);

			// Indices 951 to 953 form an editing error: a title at 36 and two two-line messages at
			// 30.
			MemStrings[951] = new _stStringValue("No se puede editar",36);
			MemStrings[952] = new _stStringValue("[FFF5E6]No se ha asignado ningún arma de asalto.\nCompleta tras desplegar un arma de asalto.",30);
			MemStrings[953] = new _stStringValue("[FFF5E6]No se ha asignado ningún arma de defensa.\nCompleta tras desplegar un arma de protección.",30);

			// Indices 954 to 956 form a crafting error: a title and two material hints.
			MemStrings[954] = new _stStringValue("No se puede fabricar",36);
			MemStrings[955] = new _stStringValue("[FFF5E6]Selecciona un equipo para usar como material.",30);
			MemStrings[956] = new _stStringValue("[FFF5E6]Selecciona un libro de destrezas para usar como material.",30);

			// Index 957 is a title at 36. Index 958 spans two lines.
			MemStrings[957] = new _stStringValue("No disponible", 36);
			MemStrings[958] = new _stStringValue("[FFF5E6]No se puede subir más de nivel porque\nel nivel de laboratorio es demasiado bajo.",30);

			// Indices 959 and 960 separate their lines with \r\n, a carriage return followed by a
			// newline, where other entries use \n alone. Their stored text is therefore one
			// character longer per break, and splitting them on "\n" leaves a trailing "\r" on the
			// first line.
			MemStrings[959] = new _stStringValue("[FFF5E6]Ya has agotado todas tus oportunidades por hoy.\r\nVuelvelo a intentarlo otra vez.",30);
			MemStrings[960] = new _stStringValue("[FFF5E6]Ya no puedes entrar hoy,\r\nVuélvelo a intentar otro día. ", 30);
			// Index 961 spans two lines at 30.
			MemStrings[961] = new _stStringValue("[FFF5E6]Entra cuando hayas completado\nla dificultad anterior.", 30);

			// Index 963 is a lone tag, and 964 to 966 are suffixes without a newline. Index 967
			// ends with an opening tag, so the text that follows it falls under that tag.
			MemStrings[962] = new _stStringValue("Recompensas", 36);
			MemStrings[963] = new _stStringValue("[FF7D42]", 30);
			MemStrings[964] = new _stStringValue(" Oro[FFF5E6] obtenido.",30);
			MemStrings[965] = new _stStringValue(" Joyas[FFF5E6] obtenidas.",30);
			MemStrings[966] = new _stStringValue(" Puntos de honor[FFF5E6] obtenidos.",30);
			MemStrings[967] = new _stStringValue("Obtenido[FF7D42]",30);
			MemStrings[968] = new _stStringValue(" [FFF5E6]Llaves de entrada.",30);

			// Indices 969 to 971 form a quit prompt: a title, a question and a button.
			MemStrings[969] = new _stStringValue("Salir del juego", 36);
			MemStrings[970] = new _stStringValue("¿Deseas salir del juego?", 30);
			MemStrings[971] = new _stStringValue("Salir",30);

			// Indices 972 to 980 are mail-reward pieces. Indices 975 and 978 hold identical text,
			// and 980 begins in lowercase and ends with \n.
			MemStrings[972] = new _stStringValue("Recibir correo", 36);
			MemStrings[973] = new _stStringValue("[FF7D42]",30);
			MemStrings[974] = new _stStringValue(" Oro[FFF5E6] obtenido.",30);
			MemStrings[975] = new _stStringValue("[FFF5E6]Obtenido [FF7D42]",30);
			MemStrings[976] = new _stStringValue("Llaves de entrada",30);
			MemStrings[977] = new _stStringValue(" Joyas[FFF5E6] obtenidas.",30);
			MemStrings[978] = new _stStringValue("[FFF5E6]Obtenido [FF7D42]",30);
			MemStrings[979] = new _stStringValue(" [FFF5E6]Puntos de honor[FF7D42].",30);
			MemStrings[980] = new _stStringValue("obtenidos.\n",30);

			// Index 981 is a single message at 30.
			MemStrings[981] = new _stStringValue("[FFF5E6]El usuario no existe.", 30);

			// Indices 982 to 985 are battlefield and account errors, titles at 36 and messages at
			// 30.
			MemStrings[982] = new _stStringValue("No se puede luchar.", 36);
			MemStrings[983] = new _stStringValue("[FFF5E6]El Campo de batalla no está disponible ahora mismo.", 30);
			MemStrings[984] = new _stStringValue("Se ha producido un error al crear la cuenta.", 36);
			MemStrings[985] = new _stStringValue("[FFF5E6]Comprueba el estado de conexión de tu dispositivo.", 30);

			// Indices 986 to 988 form a warning. The costs of five and ten jewels in 987 and 988
			// are only text.
			MemStrings[986] = new _stStringValue("Advertencia", 36);
			MemStrings[987] = new _stStringValue("[FFF5E6]Necesitas 5 joyas para\nrestablecer el tiempo.", 30);
			MemStrings[988] = new _stStringValue("[FFF5E6]Necesitas 10 joyas para\nrestablecer las oportunidades.", 30);
			// Index 989 opens with a tag and then \n, so its visible text starts on a second line.
			// Indices 990 to 997 are friend prompts.
			MemStrings[989] = new _stStringValue("[FFF5E6]\n¿Deseas enviar a esta persona una invitación de amistad?", 30);
			MemStrings[990] = new _stStringValue("Invitación",30);
			MemStrings[991] = new _stStringValue("[FFF5E6]Amigo [FF7D42]",30);
			MemStrings[992] = new _stStringValue("[FFF5E6]\n¿Deseas rechazar la invitación?",30);
			MemStrings[993] = new _stStringValue("Rechazar", 30);
			MemStrings[994] = new _stStringValue("[FFF5E6]\n¿Deseas aceptar a esta persona como amigo?", 30);
			MemStrings[995] = new _stStringValue("Aceptar", 30);
			MemStrings[996] = new _stStringValue("¿Estás seguro de que deseas venderlo?", 30);
			MemStrings[997] = new _stStringValue("Quitar",30);

			// Index 1001 ends with a tag, 1002 is empty and 1003 begins with "joyas" and a line
			// break, so a count fits between 1001 and 1003.
			MemStrings[998] = new _stStringValue("Cancelar trabajo", 36);
			MemStrings[999] = new _stStringValue("[FFF5E6]Solo la mitad de los recursos utilizados serán devueltos.\n¿Estás seguro de que deseas cancelar?", 30);
			MemStrings[1000] = new _stStringValue("Terminar ahora",36);
			MemStrings[1001] = new _stStringValue("¿Deseas [FFF5E6]usar [FF7D42]", 30);
			MemStrings[1002] = new _stStringValue("", 30);
			MemStrings[1003] = new _stStringValue("joyas\n[FFF5E6]para terminar el proceso de mejora?", 30);

			// Indices 1004 to 1006 form a material shortage prompt. Index 1005 contains a blank
			// line from its double \n.
			MemStrings[1004] = new _stStringValue("No hay material suficiente.", 36);
			MemStrings[1005] = new _stStringValue("[FFF5E6]No hay suficientes kits de asalto.\n\n¿Deseas ir a la preparación del asalto\npara obtener un kit de asalto?", 30);
			MemStrings[1006] = new _stStringValue("Visitar",30);

			
			// Indices 1007 and 1008 hold the same sentence; 1008 adds a tag and uses 30 instead of
			// 36. Index 1009 is empty.
			MemStrings[1007] = new _stStringValue("Se ha agotado el número de acciones simultáneas.", 36);
			MemStrings[1008] = new _stStringValue("[FFF5E6]Se ha agotado el número de acciones simultáneas.", 30);
			MemStrings[1009] = new _stStringValue("",30);
			MemStrings[1010] = new _stStringValue("Recibir", 25);
			MemStrings[1011] = new _stStringValue("[FFF5E6]Has alcanzado el límite de mejoras permitido.\nYa no puedes añadir más objetos.", 30);


			// Index 1012 is empty. Indices 1013 to 1016 form a duplicate-login notice, with 1014
			// spanning two lines.
			MemStrings[1012] = new _stStringValue("",30);
			MemStrings[1013] = new _stStringValue("Acceso duplicado",36);
			MemStrings[1014] = new _stStringValue("[FFF5E6]Has intentado iniciar sesión\ncon una cuenta idéntica.",30);
			MemStrings[1015] = new _stStringValue("Salir",30);
			MemStrings[1016] = new _stStringValue("Grupo", 30);
			// Indices 1018 and 1020 are lone tags, each followed by a grade word at 1019 and 1021.
			// So 1018 + 1019 gives "[4FB5E9](Raro)".
			MemStrings[1017] = new _stStringValue("Fabricación con éxito",36);
			MemStrings[1018] = new _stStringValue("[4FB5E9]", 30);
			MemStrings[1019] = new _stStringValue("(Raro)", 30);
			MemStrings[1020] = new _stStringValue("[FFCE81]", 30);
			MemStrings[1021] = new _stStringValue("(Normal)", 30);
			
			// Index 1022 is a title at 36. Index 1023 ends its sentence after a tag.
			MemStrings[1022] = new _stStringValue("Oro obtenido", 36);
			MemStrings[1023] = new _stStringValue("Oro [FFF5E6]ha sido obtenido.", 32);
			
			// Indices 1024 to 1031 repeat stat and skill-type labels stored earlier, at 30, 24 and
			// 25.
			MemStrings[1024] = new _stStringValue("PH", 30);
			MemStrings[1025] = new _stStringValue("Resistencia", 30);

			MemStrings[1026] = new _stStringValue("ATQ",24);
			MemStrings[1027] = new _stStringValue("DEF",24);
			MemStrings[1028] = new _stStringValue("PH",24);
			MemStrings[1029] = new _stStringValue("Resistencia",24);

			MemStrings[1030] = new _stStringValue("Activa",25);
			MemStrings[1031] = new _stStringValue("Pasiva",25);

			// Index 1036 begins with a space and a tag, so a name placed before it stays separated
			// from the rest of the sentence.
			MemStrings[1032] = new _stStringValue("Nivel",30);
			MemStrings[1033] = new _stStringValue("Vale", 32);
			MemStrings[1034] = new _stStringValue("Grupo", 32);
			MemStrings[1035] = new _stStringValue("Pulsa el botón de Iniciar sesión.",28);
			MemStrings[1036] = new _stStringValue(" [FFDCA5] te ha enviado Puntos de Honor.",28);

			// Indices 1037 to 1048 all use 75. Indices 1038, 1040, 1042, 1044 and 1046 are empty,
			// and "Promocionar" appears at both 1045 and 1048. Index 1049 is empty with 25.
			MemStrings[1037] = new _stStringValue("Mejorar", 75);
			MemStrings[1038] = new _stStringValue("", 75);
			MemStrings[1039] = new _stStringValue("Combinar", 75);
			MemStrings[1040] = new _stStringValue("", 75);
			MemStrings[1041] = new _stStringValue("Evolucionar", 75);
			MemStrings[1042] = new _stStringValue("", 75);
			MemStrings[1043] = new _stStringValue("Condecorar", 75);
			MemStrings[1044] = new _stStringValue("", 75);
			MemStrings[1045] = new _stStringValue("Promocionar", 75);
			MemStrings[1046] = new _stStringValue("", 75);
			MemStrings[1047] = new _stStringValue("Iluminar", 75);
			MemStrings[1048] = new _stStringValue("Promocionar", 75);
			MemStrings[1049] = new _stStringValue("", 25);
			// Indices 1050 to 1053 are tab labels. Index 1052 spans two lines.
			MemStrings[1050] = new _stStringValue("Mejorar", 26);
			MemStrings[1051] = new _stStringValue("Subir de nivel",26);
			MemStrings[1052] = new _stStringValue("Combinar\nmaterial", 26);
			MemStrings[1053] = new _stStringValue("Reforzar", 25);

	// Indices 1054 to 1058 are indented differently from their neighbours, which has no effect in
	// C#.
	MemStrings[1054]= new _stStringValue("Mejorar equipo", 25);
	MemStrings[1055]= new _stStringValue("Mejorar",25);
	MemStrings[1056]= new _stStringValue("EXP",25);
	
	MemStrings[1057]= new _stStringValue("Mejorar",25);
	MemStrings[1058]= new _stStringValue("ATQ",25);

			// Index 1061 has the same text as 1094 with 25 instead of 28, and 1064 has the same
			// text as 891.
			MemStrings[1059] = new _stStringValue("ATQ básico", 25);
			MemStrings[1060] = new _stStringValue("Contraataque",25);
			MemStrings[1061] = new _stStringValue("Al subir de nivel, obtendrás un objeto de equipo de un grado superior al azar.",25);
			MemStrings[1062] = new _stStringValue("Subir de nivel de equipo", 25);
			MemStrings[1063] = new _stStringValue("Resultados de la subida de nivel",25);
			MemStrings[1064] = new _stStringValue("Objeto/s obtenido/s.",25);


			// Indices 1065 to 1075 are combine and selection hints, all at 25.
			MemStrings[1065] = new _stStringValue("Combinaciones",25);
			MemStrings[1066] = new _stStringValue("Al combinar, obtendrás material de un grado superior.",25);
			MemStrings[1067] = new _stStringValue("Combinar",25);
			MemStrings[1068] = new _stStringValue("Resultados de combinar",25);
			MemStrings[1069] = new _stStringValue("Deshaz el equipo asignado en este espacio.",25);
			MemStrings[1070] = new _stStringValue("Selecciona el equipo que deseas mejorar.",25);
			MemStrings[1071] = new _stStringValue("Selecciona el material para mejorar.",25);
			MemStrings[1072] = new _stStringValue("Añade el equipo que deseas subir de nivel.",25);
			MemStrings[1073] = new _stStringValue("No hay material suficiente para subir de nivel.", 25);
			MemStrings[1074] = new _stStringValue("Añade el material que deseas combinar.", 25);
			MemStrings[1075] = new _stStringValue("No hay material suficiente para combinar.", 25);
			
			// The star ranges in indices 1076 to 1079 are part of the text. Nothing here links
			// them to any grade value.
			MemStrings[1076] = new _stStringValue("Utilizado para subir de nivel equipo de 1-2★.",25);
			MemStrings[1077] = new _stStringValue("Utilizado para subir de nivel equipo de 3-4★.",25);
			MemStrings[1078] = new _stStringValue("Utilizado para subir de nivel equipo de 5★.",25);
			MemStrings[1079] = new _stStringValue("Utilizado para fabricar equipo raro.", 25);
			
			// Indices 1080 to 1083 are evolution-material descriptions at 25 that differ only in
			// their star ranges.
			MemStrings[1080] = new _stStringValue("Utilizado para hacer evolucionar a aliados de 1-2★.",25);
			MemStrings[1081] = new _stStringValue("Utilizado para hacer evolucionar a aliados de 3-4★.",25);
			MemStrings[1082] = new _stStringValue("Utilizado para hacer evolucionar a aliados de 5★.",25);
			MemStrings[1083] = new _stStringValue("Utilizado para hacer evolucionar a aliados de 6★.",25);
			
			// Indices 1084 to 1088 are material limits. Indices 1084, 1085 and 1088 each span two
			// lines.
			MemStrings[1084] = new _stStringValue("[FFF5E6]Este material no admite\nmás combinaciones.",25);
			MemStrings[1085] = new _stStringValue("[FFF5E6]Este material no admite\nmás mejoras.",25);
			MemStrings[1086] = new _stStringValue("[FFF5E6]Los libros de destrezas no pueden mejorarse.",25);
			MemStrings[1087] = new _stStringValue("[FFF5E6]No puedes utilizar este equipo como material.",25);
			MemStrings[1088] = new _stStringValue("No puedes añadir más materiales\nporque la EXP está llena.",25);
			

	// Index 1089 repeats the text and integer of 1051.
	MemStrings[1089]= new _stStringValue("Subir de nivel",26);


			// Indices 1090 to 1099 repeat labels from 1052 to 1068, mostly with larger integers;
			// 1090 matches 1052 exactly.
			MemStrings[1090] = new _stStringValue("Combinar\nmaterial", 26);
			MemStrings[1091] = new _stStringValue("Reforzar", 36);
			MemStrings[1092] = new _stStringValue("Mejorar equipo", 34);
			MemStrings[1093] = new _stStringValue("Mejorar", 48);
			MemStrings[1094] = new _stStringValue("Al subir de nivel, obtendrás un objeto de equipo de un grado superior al azar.", 28);
			MemStrings[1095] = new _stStringValue("Subir de nivel de equipo", 34);
			MemStrings[1096] = new _stStringValue("Subir de nivel", 48);
			MemStrings[1097] = new _stStringValue("Combinar", 48);
			MemStrings[1098] = new _stStringValue("Al combinar, obtendrás material de un grado superior.", 28);
			MemStrings[1099] = new _stStringValue("Combinar materiales", 34);
			

			// Indices 1100 to 1105 hold the same server-error text at 30, ending with "Código de
			// error - " and a trailing space. A code appended directly, such as 12, reads "Código
			// de error - 12".
			MemStrings[1100] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1101] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1102] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1103] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1104] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1105] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);

			// Index 1106 breaks the run with a nickname message at the same 30.
			MemStrings[1106] = new _stStringValue("[FFF5E6]El apodo ya está en uso.\nElige otro distinto.",30);
			// Indices 1107 to 1162 repeat the server-error text at 30 in every slot. Each is a
			// separate literal, so a wording change has to be made at every index that should
			// carry it.
			MemStrings[1107] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1108] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1109] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1110] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1111] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1112] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1113] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1114] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1115] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1116] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1117] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1118] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1119] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1120] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1121] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1122] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1123] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1124] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1125] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1126] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1127] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1128] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1129] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1130] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1131] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1132] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1133] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1134] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1135] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1136] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1137] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1138] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1139] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1140] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1141] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1142] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1143] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1144] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1145] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1146] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1147] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1148] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1149] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1150] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1151] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1152] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1153] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1154] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1155] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1156] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1157] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1158] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1159] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1160] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1161] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1162] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);



			// Index 1163 is a distinct two-line message about a full group, placed among the error
			// entries.
			MemStrings[1163] = new _stStringValue("[FFF5E6]No queda espacio en el grupo.\nVacía algunos espacios y vuélvelo a intentar.", 30);
			// Indices 1164 to 1166 resume the repeated server-error text at 30.
			MemStrings[1164] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1165] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1166] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			// Index 1167 ends with a dash and no space and has no \n, unlike the error text around
			// it. A code appended directly therefore sits right after the dash: "-12".
			MemStrings[1167] = new _stStringValue("[FFF5E6]Has sido desconectado del servidor. Volviendo a la entrada. Código de error -",30);
			MemStrings[1168] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1169] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1170] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1171] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1172] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1173] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1174] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1175] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1176] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1177] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1178] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1179] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1180] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1181] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1182] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1183] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1184] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1185] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1186] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1187] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1188] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1189] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1190] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1191] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1192] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1193] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1194] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1195] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1196] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1197] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1198] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1199] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1200] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1201] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1202] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1203] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			// Indices 1204 to 1208 are distinct friend-list messages inside the error block.
			// Indices 1206 and 1207 have the same words and differ only by the \n in 1206.
			MemStrings[1204] = new _stStringValue("[FFF5E6]Ya has enviado una invitación de amistad a este usuario.",30);
			MemStrings[1205] = new _stStringValue("[FFF5E6]El usuario ya es tu amigo.",30);
			MemStrings[1206] = new _stStringValue("[FFF5E6]No puedes aceptar la invitación\nporque tu lista está llena.",30);
			MemStrings[1207] = new _stStringValue("[FFF5E6]No puedes aceptar la invitación porque tu lista está llena.",30);
			MemStrings[1208] = new _stStringValue("[FFF5E6]El usuario no es tu amigo.",30);

			// Indices 1209 to 1211 return to the repeated server-error text.
			MemStrings[1209] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1210] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1211] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);

			// Indices 1212 to 1240 all repeat the server-error text at 30, each as its own
			// literal.
			MemStrings[1212] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ",30);
			MemStrings[1213] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1214] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1215] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1216] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1217] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1218] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1219] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1220] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1221] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1222] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1223] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1224] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1225] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1226] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1227] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1228] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1229] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1230] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1231] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1232] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1233] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1234] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1235] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1236] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1237] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1238] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1239] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
			MemStrings[1240] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);

			// Indices 1247 to 1249 are empty. Indices 1250 and 1251 are lone tags at 25, and 1252
			// is a parenthesised word.
			MemStrings[1241] = new _stStringValue("El adversario está lidiando una batalla.\nHas sido emparejado con un adversario diferente.",30);
			MemStrings[1242] = new _stStringValue("[B2744C]La compra de un producto premium en el paso anterior te da la posibilidad de adquirir el próximo producto. [FFF5E6](Solo puedes comprar cada producto una vez).",30);
			MemStrings[1243] = new _stStringValue("Pulsa en la pantalla para ir al siguiente paso.",30);
			MemStrings[1244] = new _stStringValue("Crea un apodo", 30);
			MemStrings[1245] = new _stStringValue("Escribe un apodo.",32);
			MemStrings[1246] = new _stStringValue("Vale",32);
			MemStrings[1247] = new _stStringValue("",30);
			MemStrings[1248] = new _stStringValue("",30);
			MemStrings[1249] = new _stStringValue("",30);
			MemStrings[1250] = new _stStringValue("[FCF3C7]",25);
			MemStrings[1251] = new _stStringValue("[A0E33B]",25);
			MemStrings[1252] = new _stStringValue("(No permitido)",25);
			
			// 1253 + "12" + 1254 gives "(Nv.12)". Indices 1256 to 1258 are empty at 25.
			MemStrings[1253] = new _stStringValue("(Nv.",25);
			MemStrings[1254] = new _stStringValue(")",25);
			MemStrings[1255] = new _stStringValue("Aliado",25);
			MemStrings[1256] = new _stStringValue("",25);
			MemStrings[1257] = new _stStringValue("",25);
			MemStrings[1258] = new _stStringValue("",25);
			// Indices 1259 and 1260 bracket a percentage: 1259 + "10" + 1260 gives "[B2744C]El
			// bonus VIP te dará un [FFB563]10% [B2744C]más de Puntos de Honor.". The pairs
			// 1264/1265, 1266/1267 and 1268/1269 have the same shape, and 1265, 1267 and 1269
			// share one text.
			MemStrings[1259] = new _stStringValue("[B2744C]El bonus VIP te dará un [FFB563]",30);
			MemStrings[1260] = new _stStringValue(   "% [B2744C]más de Puntos de Honor.",30);
			MemStrings[1261] = new _stStringValue("Adquisición de oro",31);
			MemStrings[1262] = new _stStringValue("Almacenamiento de oro",26);
			MemStrings[1263] = new _stStringValue("[B2744C]La recogida de oro está disponible.",30);
			MemStrings[1264] = new _stStringValue("[B2744C]El bonus VIP te dará un [FFB563]",30);
			MemStrings[1265] = new _stStringValue("% [B2744C]más de oro.",30);
			MemStrings[1266] = new _stStringValue("[B2744C]El potenciador del asalto te dará un [FFB563]",30);
			MemStrings[1267] = new _stStringValue("% [B2744C]más de oro.",30);
			MemStrings[1268] = new _stStringValue("[B2744C]Los potenciadores de asalto y bonus VIP te darán[FFB563]",30);
			MemStrings[1269] = new _stStringValue("% [B2744C]más de oro.",30);
			// Index 1271 uses a tag with mixed-case hex digits, 1272 starts with a bracketed word
			// instead of hex digits, and 1273 is a lone full stop. All are stored as typed, so
			// anything that treats bracketed text specially receives them unchanged.
			MemStrings[1270] = new _stStringValue(" ha sido obtenido.",26);
			MemStrings[1271] = new _stStringValue("[E1decf] ",26);
			MemStrings[1272] = new _stStringValue("[Avisado]Has entrado en la sala",26);
			MemStrings[1273] = new _stStringValue(".",26);
			MemStrings[1274] = new _stStringValue("Usando invocación de objeto",26);
			MemStrings[1275] = new _stStringValue("Usando fabricación de objeto",26);
			MemStrings[1276] = new _stStringValue("Usando subir nivel",26);
			// Indices 1277 and 1278 are the two halves of one statement. The range of 1 to 500 in
			// the first half is only text.
			MemStrings[1277] = new _stStringValue("Solo las salas 1-500",26);
			MemStrings[1278] = new _stStringValue("son accesibles.",26);
			MemStrings[1279] = new _stStringValue("ha entrado en la sala del gremio.",26);
			MemStrings[1280] = new _stStringValue("Misma sala.",26);
			MemStrings[1281] = new _stStringValue("Usando combinar",26);
			MemStrings[1282] = new _stStringValue("Usando evolucionar",26);
			// Indices 1283 to 1286 each begin with the lowercase word "de", so they read as
			// endings to text placed before them.
			MemStrings[1283] = new _stStringValue("de invocación normal",26);
			MemStrings[1284] = new _stStringValue("de invocación avanzada",26);
			MemStrings[1285] = new _stStringValue("de los cofres de la suerte",26);
			MemStrings[1286] = new _stStringValue("de iluminar",26);
			
			// Indices 1287 to 1291 begin with the bracketed word [CONSEJO]. Index 1287 ends with
			// two spaces, and 1288 repeats one phrase five times.
			MemStrings[1287] = new _stStringValue("[CONSEJO] Puedes obtener aliados de un grado superior al combinarlos.  ",26);
MemStrings[1288] = new _stStringValue("[CONSEJO] Prueba de consejo. Prueba de consejo. Prueba de consejo. Prueba de consejo. Prueba de consejo.",26);
MemStrings[1289] = new _stStringValue("[CONSEJO] El envío de Puntos de Honor a amigos se restablecerá todos los días al medianoche (GMT+9).", 26);
MemStrings[1290] = new _stStringValue("[CONSEJO] Puedes combinar 3 libros de destrezas del mismo nivel para obtener un libro de destreza de un nivel superior.", 26);
MemStrings[1291] = new _stStringValue("[CONSEJO] Puedes hacer evolucionar mediante materiales de evolución.", 26);

// Indices 1292 to 1311 cover input, hall, mode and help labels. Index 1296 spans two lines with a
// leading space on the second, and 1297 begins with \n.
MemStrings[1292] = new _stStringValue("Pulsa para introducir el texto.", 30);
MemStrings[1293] = new _stStringValue("Sala básica", 26);
MemStrings[1294] = new _stStringValue("Sala de gremio", 26);
MemStrings[1295] = new _stStringValue("", 30);
MemStrings[1296] = new _stStringValue("Escenario\n completado", 30);
MemStrings[1297] = new _stStringValue("\nMejora completada", 30);
MemStrings[1298] = new _stStringValue("Modo básico",28);
MemStrings[1299] = new _stStringValue("Modo de destrezas",28);
MemStrings[1300] = new _stStringValue("Modo de ataque normal", 28);
MemStrings[1301] = new _stStringValue("Salir de la sesión", 36);
MemStrings[1302] = new _stStringValue("¿Estás seguro de que deseas salir?", 30);
MemStrings[1303] = new _stStringValue("Salir de la sesión", 30);
MemStrings[1304] = new _stStringValue("Descripción de la ventana de chat",40);
MemStrings[1305] = new _stStringValue("Descripción de la Torre del Destino", 40);
MemStrings[1306] = new _stStringValue("Destreza de la destreza global", 40);
MemStrings[1307] = new _stStringValue("Descripción de reforzar el equipo", 40);
MemStrings[1308] = new _stStringValue("Descripción de crecimiento de aliados", 40);
MemStrings[1309] = new _stStringValue("Descripción de pasar lista ", 40);
MemStrings[1310] = new _stStringValue("Descripción de asalto", 40);
MemStrings[1311] = new _stStringValue("Descripción de VIP", 40);

// Indices 1312 to 1324 are reward labels. The gold ranges in 1317 to 1320 are fixed text, with
// full stops as group separators in the larger figures.
MemStrings[1312] = new _stStringValue("Hildi 1-4★",30);
MemStrings[1313] = new _stStringValue("Oro", 30);
MemStrings[1314] = new _stStringValue("Puedes usar el cerdo del Bosque Dowgarf para mejorar a tus aliados.", 20);
MemStrings[1315] = new _stStringValue("¡He oído que el oro abunda en\nel Oasis molina!",20);
MemStrings[1316] = new _stStringValue("Si tienes suerte, conseguirás una gema de aliado.", 22);
MemStrings[1317] = new _stStringValue("500-2000 de oro",24);
MemStrings[1318] = new _stStringValue("3000-2000 de oro",24);
MemStrings[1319] = new _stStringValue("15.000-30.000 de oro ",24);
MemStrings[1320] = new _stStringValue("30.000-50.000 de oro",24);
MemStrings[1321] = new _stStringValue("Hildi 1★",24);
MemStrings[1322] = new _stStringValue("Hildi 2★",24);
MemStrings[1323] = new _stStringValue("Hildi 3★",24);
MemStrings[1324] = new _stStringValue("Hildi 4★",24);

//미정

MemStrings[1325] = new _stStringValue("",30);
// Indices 1325 to 1329 all hold empty text at 30.
MemStrings[1326] = new _stStringValue("",30);
MemStrings[1327] = new _stStringValue("",30);
MemStrings[1328] = new _stStringValue("", 30);
MemStrings[1329] = new _stStringValue("",30);


// Indices 1330 to 1343 are skill-book and account messages. Index 1334 ends with a space after its
// full stop.
MemStrings[1330] = new _stStringValue("Superior", 30);
MemStrings[1331] = new _stStringValue("Inferior",30);
MemStrings[1332] = new _stStringValue("Selecciona un espacio para el libro de destrezas.",30);
MemStrings[1333] = new _stStringValue("Asignar libro de destrezas",30);
MemStrings[1334] = new _stStringValue("Se activarán más espacios para el libro de destrezas\ncuando se ilumina a un aliado. ",30);
MemStrings[1335] = new _stStringValue("Aviso",30);
MemStrings[1336] = new _stStringValue("No se puede asignar.",30);
MemStrings[1337] = new _stStringValue("[FFF5E6]No puedes asignar más de\nun libro de destrezas con el mismo efecto.",30);
MemStrings[1338] = new _stStringValue("Mejorar",26);
MemStrings[1339] = new _stStringValue("No se puede entrar", 30);
MemStrings[1340] = new _stStringValue("Demo", 30);
MemStrings[1341] = new _stStringValue("Conexión de cuenta.", 30);
MemStrings[1342] = new _stStringValue("[FFF5E6]La cuenta ha sido conectada con éxito.", 30);
MemStrings[1343] = new _stStringValue("Puedes utilizar el [FF7D42]despliegue automático[FFF5E6] para formar rápidamente tu formación. ",34);

// Indices 1344 to 1351 are tutorial hints at 34 that highlight key words between [FF7D42] and
// [FFF5E6]. Index 1350 is empty.
MemStrings[1344] = new _stStringValue("[FFF5E6]Un espacio para fabricar [FF7D42]libros de destrezas[FFF5E6].",34);
MemStrings[1345] = new _stStringValue("[FFF5E6]Un espacio para fabricar [FF7D42]equipo raro[FFF5E6].",34);

MemStrings[1346] = new _stStringValue("[FFF5E6]Puedes mejorar las [FF7D42]armas de asalto[FFF5E6] para atacar a un enemigo.",34);
MemStrings[1347] = new _stStringValue("[FFF5E6]Puedes mejorar las [FF7D42]armas de defensa[FFF5E6] para obtener más protección.",34);
MemStrings[1348] = new _stStringValue("[FFF5E6]Puedes desplegar una [FF7D42]arma de defensa[FFF5E6] poderosa en las murallas del castillo.",34);
MemStrings[1349] = new _stStringValue("[FFF5E6]Pulsa el botón [FF7D42]Asignar[FFF5E6] para añadir el arma de defensa.",34);
MemStrings[1350] = new _stStringValue("",34);

MemStrings[1351] = new _stStringValue("Puedes utilizar la [FF7D42]asignación automática[FFF5E6] para asignar rápidamente tu formación.",34);


// Indices 1352 to 1355 are empty, the first at 36 and the rest at 30.
MemStrings[1352] = new _stStringValue("",36);
MemStrings[1353] = new _stStringValue("",30);
MemStrings[1354] = new _stStringValue("",30);
MemStrings[1355] = new _stStringValue("",30);


// Index 1356 is a title at 36. Index 1357 spans four lines.
MemStrings[1356] = new _stStringValue("Kit de asalto",36);
MemStrings[1357] = new _stStringValue("[FFF5E6]Puedes obtener el kit de asalto\ncuando ganes un asalto.\n¿Deseas visitar la pantalla de\nasaltos?",30);

// Index 1362 + "3" + 1363 gives "[FFF5E6]Disponible cuando alcances un", a line break, and "nivel
// de laboratorio de [FF7D42]3[FFF5E6].". The pairs 1358/1359 and 1365/1366 follow the same
// pattern, with 1365 ending in a space after its tag.
MemStrings[1358] = new _stStringValue("[FFF5E6]Puedes comenzar a fabricar\ncuando alcances un nivel de fabricación de [FF7D42]",30);
MemStrings[1359] = new _stStringValue("[FFF5E6].",30);

// Indices 1360 and 1361 hold identical text at 36.
MemStrings[1360] = new _stStringValue("Bloqueo arma de asalto",36);
MemStrings[1361] = new _stStringValue("Bloqueo arma de asalto",36);
MemStrings[1362] = new _stStringValue("[FFF5E6]Disponible cuando alcances un\nnivel de laboratorio de [FF7D42]",30);
MemStrings[1363] = new _stStringValue("[FFF5E6].",30);
MemStrings[1364] = new _stStringValue("Bloqueo asignación",36);

MemStrings[1365] = new _stStringValue("[FFF5E6]Puedes asignar más aliados\ncuando alcances un nivel de castillo de [FF7D42] ",30);
MemStrings[1366] = new _stStringValue("[FFF5E6].",30);

// Index 1367 highlights a single verb between two tags at 30.
MemStrings[1367] = new _stStringValue("[FFF5E6]Puedes [FF7D42]arrastrar[FFF5E6] para ver el resto de los objetos.", 30);

// Indices 1368 to 1371 share 18 and each hold two lines.
MemStrings[1368] = new _stStringValue("[FFF5E6]Este material sirve para mejorar un aliado. \nPuedes ver los aliados disponibles.",18);
MemStrings[1369] = new _stStringValue("[FFF5E6]Este material confiere más experiencia durante\nla mejora de un aliado. Puedes mejorar un aliado con él.",18);
MemStrings[1370] = new _stStringValue("FFF5E6]Este equipo tiene una experiencia alta de mejroa.  \nPuedes mejorar el equipo.",18);
MemStrings[1371] = new _stStringValue("[FFF5E6]Este material sirve para mejorar el equipo. \nPuedes ver si tienes algún equipo para mejorarlo.",18);
	// Indices 1374 to 1377 are parenthesised role names at 30. Their wording differs from the
	// "(Tipo de ...)" forms at 240 to 243.
	MemStrings[1372] = new _stStringValue("Contraataque", 30);
	MemStrings[1373] = new _stStringValue("Pulsa en la pantalla", 30);
MemStrings[1374] = new _stStringValue("(Ataque)",30);
MemStrings[1375] = new _stStringValue("(Defensa)",30);
MemStrings[1376] = new _stStringValue("(Auxilio)",30);
MemStrings[1377] = new _stStringValue("(Equilibrio)",30);
// Indices 1379 to 1384 repeat the reward pieces: 1379 is a lone tag, 1380 to 1382 match 700 to
// 702, 1383 is empty and 1384 matches 729.
MemStrings[1378] = new _stStringValue("[FFF5E6]No puedes entrar en la Mazmorra infernal.\nVuélvelo a intentarlo más tarde.", 30);
MemStrings[1379] = new _stStringValue("[FF7D42]", 30);
MemStrings[1380] = new _stStringValue(" Oro[FFF5E6] obtenido.\n",30);
MemStrings[1381] = new _stStringValue(" Joyas[FFF5E6] obtenidas.\n",30);
MemStrings[1382] = new _stStringValue(" Puntos de honor[FFF5E6] obtenidos.\n",30);
MemStrings[1383] = new _stStringValue("", 30);
MemStrings[1384] = new _stStringValue("Llave(s)[FFF5E6] obtenida(s).\n", 30);

// Indices 1385 to 1403 are battle-result labels. The unit letters at 1392 and 1393 are stored
// again at 1399 and 1400 with the same 23.
MemStrings[1385] = new _stStringValue("Jugador",30);
MemStrings[1386] = new _stStringValue("Vale",30);
MemStrings[1387] = new _stStringValue("Daño total",32);
MemStrings[1388] = new _stStringValue("Tiempo de batalla",25);
MemStrings[1389] = new _stStringValue("Oro obtenido",25);
MemStrings[1390] = new _stStringValue("Puntos de honor obtenidos",25);
MemStrings[1391] = new _stStringValue("Material obtenido",25);
MemStrings[1392] = new _stStringValue("m",23);
MemStrings[1393] = new _stStringValue("s",23);
MemStrings[1394] = new _stStringValue("Tiempo de batalla",25);
MemStrings[1395] = new _stStringValue("Mejor clasificación",25);
MemStrings[1396] = new _stStringValue("Nuevo récord",25);
MemStrings[1397] = new _stStringValue("Recompensa",25);
MemStrings[1398] = new _stStringValue("Salir",30);
MemStrings[1399] = new _stStringValue("m",23);
MemStrings[1400] = new _stStringValue("s",23);
MemStrings[1401] = new _stStringValue("Salir",30);
MemStrings[1402] = new _stStringValue("Clasificación actual",30);
MemStrings[1403] = new _stStringValue("Infierno",25);
// 1404 + "3" + 1405 gives "Potenciador de asalto (3 Victoria )", keeping the space inside the
// closing parenthesis.
MemStrings[1404] = new _stStringValue("Potenciador de asalto (",28);
MemStrings[1405] = new _stStringValue(" Victoria )",28);

// Index 1406 is empty at 23. Index 1407 has the same text as 1265 but uses 23.
MemStrings[1406] = new _stStringValue("",23);
MemStrings[1407] = new _stStringValue("% [B2744C]más de oro.", 23);
MemStrings[1408] = new _stStringValue("VIP",28);
MemStrings[1409] = new _stStringValue("Grado",28);
// Indices 1410 to 1413 are uppercase result words, the first pair at 50 and the second at 40.
MemStrings[1410] = new _stStringValue("VICTORIA",50);
MemStrings[1411] = new _stStringValue("DERROTA",50);
MemStrings[1412] = new _stStringValue("VICTORIA",40);
MemStrings[1413] = new _stStringValue("DERROTA",40);
MemStrings[1414] = new _stStringValue("Entrada",32);
MemStrings[1415] = new _stStringValue("Grupo del amigo", 26);

// Indices 1416 and 1417 start with an arrow character and \n, so the words sit on a second line.
MemStrings[1416] = new _stStringValue("▲\nSe puede fabricar", 28);
MemStrings[1417] = new _stStringValue("▲\nSe puede subir de nivel", 28);
MemStrings[1418] = new _stStringValue("Recibir", 30);
MemStrings[1419] = new _stStringValue("", 30);
// Index 1420 begins in lowercase. Indices 1421 to 1433 return to the repeated server-error text at
// 30.
MemStrings[1420] = new _stStringValue("nombre inválido", 30);
MemStrings[1421] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1422] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1423] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1424] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1425] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1426] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1427] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1428] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1429] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1430] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1431] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1432] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1433] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
// Index 1434 is a distinct two-line account message among the error entries.
MemStrings[1434] = new _stStringValue("[FFF5E6]Esa ID ya existe en tu cuenta.\nSal para volver a la página de inicio de sesión.",30);
MemStrings[1435] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1436] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
MemStrings[1437] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
// Indices 1435 to 1437 continue the error text. Index 1439 is a notice, and 1440 to 1442 are
// empty.
MemStrings[1438] = new _stStringValue("Luna Chronicles", 30);
MemStrings[1439] = new _stStringValue("Hay llaves completamente cargadas. ¡Consíguelas!", 30);
MemStrings[1440] = new _stStringValue("", 30);
MemStrings[1441] = new _stStringValue("", 30);
MemStrings[1442] = new _stStringValue("", 30);

// Index 1443 is empty at 22. Indices 1444, 1446 and 1449 hold the same title, and 1445, 1447 and
// 1450 each span two lines.
MemStrings[1443] = new _stStringValue("",22);
MemStrings[1444] = new _stStringValue("Aviso",22);
MemStrings[1445] = new _stStringValue("Es necesario actualizar a la última versión\npara obtener un servicio más fiable.",22);
MemStrings[1446] = new _stStringValue("Aviso", 22);
MemStrings[1447] = new _stStringValue("No hay acceso a la red.\nComprueba tu conexión a Internet.", 22);
MemStrings[1448] = new _stStringValue("Vale",22);
MemStrings[1449] = new _stStringValue("Aviso",30);
MemStrings[1450] = new _stStringValue("Se están realizando tareas de mantenimiento en curso.\nVisita la página web oficial o de Facebook para obtener más detalles.",30);
	// Indices 1451 and 1452 are startup status labels. Indices 1453 to 1459 repeat the
	// server-error text, and 1460 and 1461 form a maintenance notice.
	MemStrings[1451] = new _stStringValue("Comprobando versión",30);
	MemStrings[1452] = new _stStringValue("Iniciando",24);
	MemStrings[1453] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
	MemStrings[1454] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
	MemStrings[1455] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
	MemStrings[1456] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
	MemStrings[1457] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
	MemStrings[1458] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
	MemStrings[1459] = new _stStringValue("[FFF5E6]Se ha producido un error en el servidor.\nPonte en contacto con el servicio de atención al cliente.\nCódigo de error - ", 30);
	MemStrings[1460] = new _stStringValue("Aviso", 30);
	MemStrings[1461] = new _stStringValue("El juego se cerrará debido al mantenimiento del servidor.", 30);

	// Indices 1462 and 1463 hold identical text and integer.
	MemStrings[1462] = new _stStringValue("Ajustes de idioma",30);
	MemStrings[1463] = new _stStringValue("Ajustes de idioma", 30);

	// Index 1464 has the same sentence as 1167 without the leading tag or the trailing error-code
	// dash.
	MemStrings[1464] = new _stStringValue("Has sido desconectado del servidor. Volviendo a la entrada.", 30);
	MemStrings[1465] = new _stStringValue("Vale", 30);
	// Index 1467 spans two lines. Index 1468 is a button at 48.
	MemStrings[1466] = new _stStringValue("Fabricación de libro de destrezas", 30);
	MemStrings[1467] = new _stStringValue("Al fabricar un libro de destrezas,\nrecibirás un libro de destrezas al azar del mismo tipo.", 30);
	MemStrings[1468] = new _stStringValue("Fabricar", 48);

	// Indices 1469 to 1477 are shop labels at 30. Index 1471 spans two lines.
	MemStrings[1469] = new _stStringValue("Los efectos se aplican a un aliado durante la batalla.", 30);
	MemStrings[1470] = new _stStringValue("¿Deseas utilizar joyas para comprar el objeto?", 30);
	MemStrings[1471] = new _stStringValue("La lista de objetos se actualizará\ny se restablecerá el tiempo restante para la compra.", 30);
	MemStrings[1472] = new _stStringValue("Comprar", 30);
	MemStrings[1473] = new _stStringValue("Adquisición al azar", 30);
	MemStrings[1474] = new _stStringValue("Actualizar", 30);
	MemStrings[1475] = new _stStringValue("Tiempo para adquirir", 30);
	MemStrings[1476] = new _stStringValue("Tiempo restante para actualizar el objeto", 30);
	MemStrings[1477] = new _stStringValue("Gratis", 30);

	// Indices 1478 to 1487 cover a random-item hall and payment results. Indices 1482 and 1484
	// span two lines, and 1482 ends with a space.
	MemStrings[1478] = new _stStringValue("Recibirás uno de estos tres objetos al azar.", 30);
	MemStrings[1479] = new _stStringValue("Adquisición de la Sala de Panter", 30);
	MemStrings[1480] = new _stStringValue("[FFF5E6]Has comprado todos los productos premium.\nEspera a que se actualice.", 30);
	MemStrings[1481] = new _stStringValue("Fallo en el pago", 30);
	MemStrings[1482] = new _stStringValue("[FFF5E6]Se ha producido un error en el pago.\nSi el problema persiste, ponte en contacto con el servicio de atención al cliente. ", 30);
	MemStrings[1483] = new _stStringValue("Completar", 30);
	MemStrings[1484] = new _stStringValue("[FFF5E6]Pago completado.\nComprueba que has recibido el objeto comprado en el buzón.", 30);
	MemStrings[1485] = new _stStringValue("[FFF5E6]Has comprado el último producto premium.\nEspera a que se actualice.", 30);

	MemStrings[1486] = new _stStringValue("Sala de Panter",36);
	MemStrings[1487] = new _stStringValue("Premium", 30);

	// Indices 1488 to 1490 are identical. Indices 1491 and 1492 differ only by a trailing space,
	// so an equality check between them is false.
	MemStrings[1488] = new _stStringValue("Lista de recompensas", 30);
	MemStrings[1489] = new _stStringValue("Lista de recompensas", 30);
	MemStrings[1490] = new _stStringValue("Lista de recompensas", 30);
	MemStrings[1491] = new _stStringValue("La misión se restablecerá cada domingo a medianoche. ", 22);
	MemStrings[1492] = new _stStringValue("La misión se restablecerá cada domingo a medianoche.", 22);

	// Indices 1493 to 1501 are assault-weapon growth labels. Index 1497 is a plain label and 1498
	// a tagged notice.
	MemStrings[1493] = new _stStringValue("Crecimiento de arma de asalto", 30);
	MemStrings[1494] = new _stStringValue("Subida de nivel de arma de asalto", 30);
	MemStrings[1495] = new _stStringValue("Arma de ataque", 30);
	MemStrings[1496] = new _stStringValue("Arma de defensa", 30);
	MemStrings[1497] = new _stStringValue("Grado tras subir nivel", 30);
	MemStrings[1498] = new _stStringValue("[FFF5E6]Has alcanzado el nivel máx. de mejora.", 30);
	// Index 1499 contains a literal letter "n" where a level number would go. Nothing here
	// replaces it, so it is stored as the letter; index 1525 holds two such letters.
	MemStrings[1499] = new _stStringValue("[FFF5E6]Puede usarse a un nivel de jugador n.",30);
	MemStrings[1500] = new _stStringValue("[FFF5E6]Esta arma de asalto no está en su nivel máx. de mejora.", 30);
	MemStrings[1501] = new _stStringValue("[FFF5E6]Esta arma de asalto ya ha alcanzado su nivel máx. de mejora.", 30);

	// Indices 1502 to 1520 are fort screens. The durations in 1510 to 1512 are fixed text.
	MemStrings[1502] = new _stStringValue("Descripción de arma de asalto", 30);
	MemStrings[1503] = new _stStringValue("Fuerte", 30);
	MemStrings[1504] = new _stStringValue("Info. de mi fuerte", 38);
	MemStrings[1505] = new _stStringValue("PH de Puerta de Castillo", 24);
	MemStrings[1506] = new _stStringValue("DEF de Puerta de Castillo", 24);
	MemStrings[1507] = new _stStringValue("No se ha enviado ningún aliado.", 32);
	MemStrings[1508] = new _stStringValue("Enviar aliado", 44);
	MemStrings[1509] = new _stStringValue("Seleccionar tiempo de envío", 36);
	MemStrings[1510] = new _stStringValue("Envío de 2 horas", 34);
	MemStrings[1511] = new _stStringValue("Envío de 5 horas", 34);
	MemStrings[1512] = new _stStringValue("Envío de 10 horas", 34);
	MemStrings[1513] = new _stStringValue("Puedes obtener un tributo del fuerte al enviar aliados.", 24);
	MemStrings[1514] = new _stStringValue("Enviar aliados", 30);
	MemStrings[1515] = new _stStringValue("Comenzar envío", 30);
	MemStrings[1516] = new _stStringValue("Aliados enviados", 30);
	MemStrings[1517] = new _stStringValue("Tributos acumulados", 24);
	MemStrings[1518] = new _stStringValue("Recaudación/Mín.", 24);
	MemStrings[1519] = new _stStringValue("Siguiente recaudación", 24);
	MemStrings[1520] = new _stStringValue("Cancelar envío", 30);

	// Indices 1521 to 1528 are raid-info labels. Index 1524 ends with a space.
	MemStrings[1521] = new _stStringValue("Info. de asalto", 38);
	MemStrings[1522] = new _stStringValue("Últimas oportunidades", 28);
	MemStrings[1523] = new _stStringValue("Récord",28);
	MemStrings[1524] = new _stStringValue("Tributos ", 28);
	MemStrings[1525] = new _stStringValue("n victoria(s) n derrota(s)", 28);
	MemStrings[1526] = new _stStringValue("Aumento %", 28);
	MemStrings[1527] = new _stStringValue("Adversario de asalto",36);
	MemStrings[1528] = new _stStringValue("Volver a buscar", 28);

	// Index 1529 spans four lines. Index 1532 uses 60, and 1534 spans four lines.
	MemStrings[1529] = new _stStringValue("[FFF5E6]Cuando cancelas un envío, los tributos\nacumulados en el fuerte desaparecerán\ny se impondrá un tiempo hasta el\npróximo envío", 30);
	MemStrings[1530] = new _stStringValue("Tiempo para envío", 26);
	MemStrings[1531] = new _stStringValue("¡El envío se ha completado! Vas a volver a la primera pantalla.",30);
	MemStrings[1532] = new _stStringValue("¡Envío completado!", 60);
	MemStrings[1533] = new _stStringValue("Obtenido", 44);
	MemStrings[1534] = new _stStringValue("¿Deseas [FFF5E6]usar FF7D42] 50 joyas\n[FFF5E6]para actualizar?\nTodos los productos cambiarán\ny se restablecerá el tiempo restante para la adquisición.", 30);


	// Indices 1535 to 1542 start with "Consejo - ", a different prefix from the bracketed
	// [CONSEJO] of 1287 to 1291. The two groups are separate literals.
	MemStrings[1535] = new _stStringValue("Consejo - Puedes adquirir más gemas de aliado en las mazmorras con jefe o en las infernales.", 30);
	MemStrings[1536] = new _stStringValue("Consejo - La producción de oro de un fuerte aumenta considerablemente cuando realizas una defensa o ataque con éxito en un asalto.", 30);
	MemStrings[1537] = new _stStringValue("Consejo - Puedes usar una destreza pasiva nueva y poderosa cuando asignes un libro de destrezas.", 30);
	MemStrings[1538] = new _stStringValue("Consejo - La mejora de armas de asalto proporciona gran apoyo al defender o atacar el fuerte.",30);
	MemStrings[1539] = new _stStringValue("Consejo - Puedes adquirir joyas a diario si mantienes un rango alto en el Campo de batalla.",30);
	MemStrings[1540] = new _stStringValue("Consejo - Puedes ganar un aventurero especial, un aliado avanzado, si consigues un códice de aliados.",30);
	MemStrings[1541] = new _stStringValue("Consejo - Durante la mazmorra, el campo de batalla o la lucha del fuerte, puedes conseguir estrellas con distintos grados y ganar una poderosa recompensa con mucho valor.",30);
	MemStrings[1542] = new _stStringValue("Consejo - Conseguirás mejores recompensas a medida que subas por la Torre del Destino.", 30);
	// Indices 1543 to 1559 repeat fort and weapon labels stored earlier, with their own integers.
	MemStrings[1543] = new _stStringValue("Victoria(s)", 28);
	MemStrings[1544] = new _stStringValue("Derrota(s)", 28);
	MemStrings[1545] = new _stStringValue("PH de Puerta de Castillo", 32);
	MemStrings[1546] = new _stStringValue("DEF de Puerta de Castillo", 32);
	MemStrings[1547] = new _stStringValue("Cancelar envío", 22);
	MemStrings[1548] = new _stStringValue("Editar formación", 28);
	MemStrings[1549] = new _stStringValue("Encontrar adversario", 34);

	MemStrings[1550] = new _stStringValue("Asalto adversario", 36);

	MemStrings[1551] = new _stStringValue("Oro disponible", 32);
	MemStrings[1552] = new _stStringValue("Incursiones",28);
	MemStrings[1553] = new _stStringValue("Mejorar arma de ataque", 34);
	MemStrings[1554] = new _stStringValue("Mejorar arma de defensa", 34);
	MemStrings[1555] = new _stStringValue("Mejorar",24);
	MemStrings[1556] = new _stStringValue("ATQ",24);
	MemStrings[1557] = new _stStringValue("DEF", 24);
	MemStrings[1558] = new _stStringValue("Durabilidad", 24);
	MemStrings[1559] = new _stStringValue("Mejorar", 48);
	// Indices 1560 to 1578 are level-up labels. Index 1571 is followed by the empty entry at 1572.
	MemStrings[1560] = new _stStringValue("Subir el nivel de arma de ataque", 34);
	MemStrings[1561] = new _stStringValue("Subir el nivel de arma de defensa", 34);
	MemStrings[1562] = new _stStringValue("ATQ",24);
	MemStrings[1563] = new _stStringValue("DEF", 24);
	MemStrings[1564] = new _stStringValue("Durabilidad",24);
	MemStrings[1565] = new _stStringValue("Subir de nivel",48);
	MemStrings[1566] = new _stStringValue("Recibir", 28);
	MemStrings[1567] = new _stStringValue("Mejorar", 32);
	MemStrings[1568] = new _stStringValue("Subir de nivel", 32);
	MemStrings[1569] = new _stStringValue("No se puede subir de nivel",30);
	MemStrings[1570] = new _stStringValue("No se puede usar", 30);
	MemStrings[1571] = new _stStringValue("Puede usarse con un Nv de jugador", 30);
	MemStrings[1572] = new _stStringValue("", 30);
	MemStrings[1573] = new _stStringValue("Se ha producido un error al mejorar.", 30);
	MemStrings[1574] = new _stStringValue("No hay material suficiente.",30);
	MemStrings[1575] = new _stStringValue("Has alcanzado el nivel máx. de mejora.",30);
	MemStrings[1576] = new _stStringValue("No hay material suficiente para subir de nivel.",30);
	MemStrings[1577] = new _stStringValue("Asalto", 30);
	MemStrings[1578] = new _stStringValue("Aviso", 30);
	// Index 1579 spans four lines, and its twenty-jewel figure is only text. Indices 1580 and 1581
	// are its two buttons.
	MemStrings[1579] = new _stStringValue("[FFF5E6]¿Estás disfrutando de la aventura?\nTe enviaremos [FF7D42]20 joyas[FFF5E6]\nsi nos das tu valiosa opinión.\n¿Te gustaría enviarnos tu opinión?", 30);
	MemStrings[1580] = new _stStringValue("Otro día", 30);
	MemStrings[1581] = new _stStringValue("Vale",30);
	MemStrings[1582] = new _stStringValue("Consejo - Puedes crear aliados más poderosos cuando asignes o mejores las armas y las armaduras.", 30);
	MemStrings[1583] = new _stStringValue("Consejo - Puedes subir el nivel de EXP de un grupo usando oro para mejorar la formación de ataque, defensa y equilibrio.",30);
	// Indices 1584 to 1588 are hints that share 40.
	MemStrings[1584] = new _stStringValue("Puedes utilizar a Hildi, una recompensa de la mazmorra diaria, como material de mejora. De este modo, conseguirás muchos puntos de EXP y oro para mejoras.", 40);
	MemStrings[1585] = new _stStringValue("Puedes obtener más oro de un fuerte si has defendido o atacado con éxito en el asalto.", 40);
	MemStrings[1586] = new _stStringValue("Puedes hacer evolucionar un aliado según su grado si adquieres una gema de aliado de una mazmorra.", 40);
	MemStrings[1587] = new _stStringValue("Puedes adquirir otro aliado del mismo grado si mejoras y combinas aliados del mismo grado.", 40);
	MemStrings[1588] = new _stStringValue("Puedes utilizar kits de asalto, como recompensa de los asaltos, para subir el nivel de un arma de asalto y reforzar el fuerte. ", 40);
	// Indices 1589 to 1603 are hints and notices. Index 1601 ends with two spaces, and 1602 begins
	// with a space and a line break.
	MemStrings[1589] = new _stStringValue("Puedes utilizar un libro de destrezas con un grado superior al combinar varios libros de destrezas.",30);
	MemStrings[1590] = new _stStringValue("Puedes ganar más poder al asignar dos libros de destrezas mediante la iluminación del aliado.", 30);
	MemStrings[1591] = new _stStringValue("Una oportunidad para obtener un objeto GRATIS. Vuelve al juego y visita la Sala de Panter",30);
	MemStrings[1592] = new _stStringValue("¡Envío completado! ¿Deseas jugar para obtener oro del fuerte?", 30);
	MemStrings[1593] = new _stStringValue("Comenzar envío", 30);
	MemStrings[1594] = new _stStringValue("Recompensa", 36);
	MemStrings[1595] = new _stStringValue("[FFF5E6]Recibirás en tu buzón las recompensas. ", 30);
	MemStrings[1596] = new _stStringValue("[FFF5E6]No puedes enviar hasta que pase el tiempo de espera.", 30);
	MemStrings[1597] = new _stStringValue("Puedes ver la información de mejora si seleccionas [FF7D42]armas de asalto[FFF5E6].", 30);
	MemStrings[1598] = new _stStringValue("Solo las armas de asalto en  [FF7D42]Mejora +5[FFF5E6] pueden subir de nivel. ", 30);
	MemStrings[1599] = new _stStringValue("[FFF5E6]Este espacio acogerá un [FF7D42]kit de asalto[FFF5E6] necesario para subir de nivel.", 30);
	MemStrings[1600] = new _stStringValue("Selecciona el arma de asalto para subir de nivel. ", 30);
	MemStrings[1601] = new _stStringValue("[FFF5E6]No puedes entrar en la Sala de Panter.\nSe necesita un nivel de jugador de  ", 30);
	MemStrings[1602] = new _stStringValue(" \n\n[FF7D42]¡Consigue gratis aliados, equipo y libros de destrezas!", 30);
	MemStrings[1603] = new _stStringValue("[7FBF55]recibido", 30);
	// Indices 1604 to 1607 are four notification-setting labels at 30.
	MemStrings[1604] = new _stStringValue("Push de evento", 30);
	MemStrings[1605] = new _stStringValue("Push de llave", 30);
	MemStrings[1606] = new _stStringValue("Push de fuerte", 30);
	MemStrings[1607] = new _stStringValue("Push de Sala de Panter", 30);
	// Indices 1613 and 1614 are identical and contain the literal text "<d>", which nothing here
	// replaces.
	MemStrings[1608] = new _stStringValue("[FFF5E6]No hay ningún libro de destrezas.", 30);
	MemStrings[1609] = new _stStringValue("[FFF5E6]Los aliados enviados y los aliados de defensa para el Campo de batalla\nno pueden ser vendidos.", 30);
	MemStrings[1610] = new _stStringValue("Consejo - Puedes cambiar la calidad de los gráficos en Ajustes.", 30);
	MemStrings[1611] = new _stStringValue("Consejo - La calidad de los gráficos por defecto va en función de las especificaciones de tu dispositivo.", 30);
	MemStrings[1612] = new _stStringValue("Lista de recompensas", 30);
	MemStrings[1613] = new _stStringValue("Días restantes: <d> día/s",30);
	MemStrings[1614] = new _stStringValue("Días restantes: <d> día/s", 30);
	MemStrings[1615] = new _stStringValue("Ya has comprado el producto mensual.", 30);
	MemStrings[1616] = new _stStringValue("Producto mensual", 30);
	// Indices 1617 to 1637 hold English words rather than Spanish, and 1629 contains the same
	// literal "<d>". This method writes them as given, like every other entry.
	MemStrings[1617] = new _stStringValue("Upgrade", 75);
	MemStrings[1618] = new _stStringValue("All", 24);
	MemStrings[1619] = new _stStringValue("Weapon", 24);
	MemStrings[1620] = new _stStringValue("Armor", 24);
	MemStrings[1621] = new _stStringValue("Accessory", 24);
	MemStrings[1622] = new _stStringValue("Skill Book", 24);
	MemStrings[1623] = new _stStringValue("Attack", 24);
	MemStrings[1624] = new _stStringValue("Defence", 24);
	MemStrings[1625] = new _stStringValue("Recover", 24);
	MemStrings[1626] = new _stStringValue("Resist", 24);
	MemStrings[1627] = new _stStringValue("Curse", 24);
	MemStrings[1628] = new _stStringValue("",21);
	MemStrings[1629] = new _stStringValue("Remaining Days : <d>", 30);
	MemStrings[1630] = new _stStringValue("This item will not be available for purchase again.\nDo you really wish to close?", 30);
	MemStrings[1631] = new _stStringValue("Package",30);
	MemStrings[1632] = new _stStringValue("LV",30);
	MemStrings[1633] = new _stStringValue("All", 30);
	MemStrings[1634] = new _stStringValue("Weapon", 30);
	MemStrings[1635] = new _stStringValue("Armor", 30);
	MemStrings[1636] = new _stStringValue("Accessory", 30);
	MemStrings[1637] = new _stStringValue("Skill Book", 30);

	// Indices 1638 to 1644 hold Korean text. Index 1643 wraps a word between [FF7D42] and
	// [FFF5E9], a tag that differs from the [FFF5E6] used elsewhere, and it is stored exactly as
	// typed.
	MemStrings[1638] = new _stStringValue("접속유지 보상이에요~!", 36);
	MemStrings[1639] = new _stStringValue("접속을 유지하여 많은 아이템을 획득하세요~!\n매일 자정에 초기화가 되니 참고하세용~!", 30);
	MemStrings[1640] = new _stStringValue("오늘도 짜릿짜릿한 하루 보내세요.", 32);
	MemStrings[1641] = new _stStringValue("획득완료", 30);
	MemStrings[1642] = new _stStringValue("보상받기", 26);
	MemStrings[1643] = new _stStringValue("[FF7D42]입장키[FFF5E9]", 34);
	MemStrings[1644] = new _stStringValue("개", 34);




	// Indices 1645 and 1646 repeat the text of 1638 and 1639 exactly, with the same integers.
	// Index 1651 ends the method's run of assignments.
	MemStrings[1645] = new _stStringValue("접속유지 보상이에요~!", 36);
	MemStrings[1646] = new _stStringValue("접속을 유지하여 많은 아이템을 획득하세요~!\n매일 자정에 초기화가 되니 참고하세용~!", 30);
	MemStrings[1647] = new _stStringValue("누적 접속 시간", 32);
	MemStrings[1648] = new _stStringValue("보상받기", 26);
	MemStrings[1649] = new _stStringValue("획득완료", 30);
	MemStrings[1650] = new _stStringValue("누적 접속 보상", 22);
	MemStrings[1651] = new _stStringValue("보상", 22);
}
}
