/// <summary>
/// Holds the game's whole table of user-facing strings as one static array of LocalizedText
/// entries, each made from the same phrase in several languages. The first row lists the language
/// names in the column order the other rows follow: english, german, french, spanish, italian,
/// russian, chinese, korean, japanese, chinese2. The array stores no key beside an entry, so an
/// entry is told apart only by its position. Inserting, removing or reordering a row therefore
/// shifts the index of every row after it.
/// </summary>
public class LocalizedTexts {
	public static LocalizedText[] values = new LocalizedText[] {
		new LocalizedText("english","german", "french", "spanish", "italian", "russian", "chinese", "korean", "japanese","chinese2"),
		new LocalizedText("english","german", "french", "spanish", "italian", "russian"),

		new LocalizedText("Play","Spielen", "Jouer", "Jugar", "Gioca", "Играть", "開始遊戲", "플레이", "プレイ", "开始游戏"),
		new LocalizedText("Buy", "Kaufen", "Acheter", "Comprar", "Acquista","Купить", "購買", "구매", "購入", "购买"),
		new LocalizedText("Shop", "Laden", "Boutique", "Tienda", "Negozio", "Магазин", "商店", "상점", "店", "商店"),
		new LocalizedText("Achievements", "Erfolge", "Trophées", "Logros", "Obiettivi", "Достижения", "成就", "성취", "実績", "成就"),
		new LocalizedText("Achievement", "Erfolg", "Trophée", "Logro", "Obiettivo", "Достижение", "成就", "성취", "実績", "成就"),
		new LocalizedText("Insufficient coins!", "Nicht genug Münzen!", "Pas assez de pièces!", "¡Monedas insuficientes!", "Monete insufficienti!", "Недостаточно монет!", "錢幣不足！", "코인이 부족합니다!", "コインが足りません！", "钱币不足！"),

		// B-Side
		new LocalizedText("Is it hard?", "Bist du unentschlossen?", "Trop difficile ?", "¿Es difícil?", "È difficile?", "Трудно?", "遊戲難嗎？", "어렵습니까?", "難しい？", "游戏难吗？"),
		new LocalizedText("More charges!", "Weitere Ladungen!", "D'autres charges !", "¡Más cargas!", "Più cariche!", "Больше зарядов!", "更多補充包！", "더 많은 차지가 필요합니다!", "さらに攻撃！", "更多物资！"),

		new LocalizedText("About", "Über uns", "À propos", "Acerca de", "Info", "О нас", "關於", "정보", "概要", "关于"),		

		new LocalizedText("Mission \n", "Mission \n", "Opération \n", "Misión \n", "Missione \n", "Миссия \n", "任務\n", "임무\n", "ミッション\n", "任务"),

		new LocalizedText("Buy", "Kaufen", "Acheter", "Comprar", "Acquista", "Купить", "購買", "구매", "購入", "购买"),

		new LocalizedText("Buy now", "Jetzt kaufen", "Acheter", "Comprar ahora", "Compra ora", "Купить сейчас", "立即購買", "지금 구매", "今すぐ購入", "购买"),

		new LocalizedText("Success!", "Erfolg!", "Bravo !", "¡Éxito!", "Successo!", "Успех!", "成功！", "성공!", "成功！", "成功！"),

		new LocalizedText("Insufficient coins!", "Nicht genug Münzen!", "Pas assez de pièces!", "¡Monedas insuficientes!", "Monete insufficienti!", "Недостаточно монет!", "錢幣不足！", "코인이 부족합니다!", "コインが足りません！", "钱币不足！"),

		new LocalizedText("You need \n more Coins to complete your purchase\nBuy \n coins?", "Du brauchst noch \n Münzen, um den Kauf\n abzuschließen \n. Münzen kaufen?", "Il vous manque \n pièces pour effectuer l'achat\nAcheter \n pièces ?", "Necesitas \n monedas más para completar la compra\n¿Comprar \n monedas?", "Ti servono altre \n monete per completare\n l'acquisto. Comprare \n monete?", "Вам нужно еще \n монет, чтобы совершить\nпокупку. Купить \n монет?", "你還需 \n  個金幣才能完成購買。\n購買 \n 金幣？", "구매를 완료하려면 \n  개의 코인이 더 필요합니다.\n\n 개의 코인을 구매하시겠습니까?", "購入するにはコインが \n  枚足りません。\n\n コインを購入しますか？", "你还需\n个金币才能完成购买。\n\n购买\n 金币？"),
		new LocalizedText("Achievement", "Erfolg", "Trophée", "Logro", "Obiettivo", "Достижение", "成就", "성취", "実績", "成就"),
		new LocalizedText("#\nwill help you\nDo you want to buy it?", "#\nhilft dir\n Jetzt kaufen?", "#\nvous aidera\nVoulez-vous l'acheter ?", "#\nte ayudará\n¿Quieres comprarlo?", "#\n ti aiuterà\nVuoi acquistarlo?", "#\nвам поможет!\nЖелаете купить?", "#\n將會對你有所幫助。\n要購買嗎？", "#\n이(가) 도움이 될 것입니다. \n구매하시겠습니까?", "#\nが力になるはずです。\n購入しますか？", "#\n会帮助你,\n你想买吗？"),
		new LocalizedText("Coins", "Münzen", "Pièces", "Monedas", "Monete", "Монеты", "金幣", "코인", "コイン", "金币"),
		new LocalizedText("Score", "Punkte", "Score", "Puntaje", " Punteggio", "Очки", "得分", "점수", "スコア", "得分"),

		new LocalizedText("Processing your request...","Anfrage wird bearbeitet ...","Requête en cours...","Procesando tu solicitud...","Elaborazione richiesta...","Ваш запрос обрабатывается","正在處理你的請求…","요청을 처리하고 있습니다…","リクエストを処理しています…","正在处理你的请求…"),
		new LocalizedText("Purchase failed","Kauf fehlgeschlagen","Échec de l'achat","Error de compra","Acquisto fallito","Не удалось совершить покупку","購買失敗","구매 실패","購入に失敗しました","购买失败"),		
		new LocalizedText("Purchase successful","Kauf erfolgreich","Achat réussi","Compra exitosa","Acquisto effettuato","Покупка совершена успешно","購買成功","구매 성공","購入に成功しました","购买成功"),

		// INGAME MENU
		new LocalizedText("Pause", "Pause", "Pause", "Pausa", "Pausa", "Пауза", "暫停", "일시 정지", "一時停止", "暂停"	),
		new LocalizedText("Restart level", "Level neu starten", "Recommencer niveau", "Reiniciar nivel", "Riavvia livello", "Перезапустить уровень", "重新開始關卡", "레벨 재시작", "レベルを再スタート", "重新开始关卡"),
		new LocalizedText("Are you sure you want to restart the level?", "Möchtest du den Level wirklich neu starten?", "Voulez-vous vraiment recommencer le niveau ?", "¿Seguro que quieres reiniciar el nivel?", "Vuoi davvero riavviare il livello?", "Вы хотите перезапустить уровень?", "是否確定要重新開始關卡？", "이 레벨을 다시 시작하시겠습니까?", "レベルを再スタートしますか？", "你确定你要重新开始吗?"),
		new LocalizedText("Main menu", "Hauptmenü", "Menu principal", "Menú principal", "Menu", "Главное меню", "主選單", "기본 메뉴", "メインメニュー", "主菜单"),
		new LocalizedText("Do you want to exit into the main menu?\nCurrent mission progress will be lost", "Willst du zum Hauptmenü gehen? Der Fortschritt\nder aktuellen Mission geht dabei verloren", "Voulez-vous retourner au menu principal ?\nLa progression de la mission actuelle sera perdue", "¿Quieres salir al menú principal?\nEl progreso actual de la misión se perderá", "Vuoi tornare al menu principale?\nPerderai i progressi in questa missione", "Вы хотите выйти в главное меню?\nПрогресс текущей миссии будет утерян", "你想退出至主選單嗎？\n目前的任務進展將會丟失", "기본 메뉴로 나가시겠습니까?\n현재 임무 진행이 중단됩니다.", "終了してメインメニューに戻りますか？\n現在のミッションの進行は失われます", "你想退出主菜单吗？\n目前的任务进展将会丢失"),
		new LocalizedText("Are you enjoying I Am Vegend?\nPlease take a moment to leave a review. Five star ratings help us bring more great games to you!", "Macht dir I Am Vegend Spaß?\nDann nimm dir bitte einen kurzen Augenblick Zeit, deine Bewertung abzugeben. Mit fünf Sternen hilfst du uns, weitere tolle Spiele zu entwickeln!", "I Am Vegend vous plaît ?\nFaites-nous part de vos commentaires. Donnez-nous 5 étoiles pour nous permettre de vous proposer davantage de jeux !", "¿Estás disfrutando de I Am Vegend?\nTómate un momento para dejar una reseña. ¡Las valoraciones de cinco estrellas nos ayudan a traerte más juegos geniales!", "Ti stai divertendo con I Am Vegend?\nTi andrebbe di lasciare una recensione? Una valutazione con cinque stelle ci aiuterà a farti divertire con nuovi fantastici giochi!", "Вам нравится игра?\nПожалуйста, найдите минуту, чтобы оставить отзыв. Оценки в пять звезд помогают нам делать больше классных игр для вас!", "I Am Vegend 好玩嗎？\n請花一些時間上留下你的評論。五星評分是我們為你帶來更多精彩遊戲的動力！", "I Am Vegend를 즐기고 계십니까?\n 잠시 시간을 내서 후기를 남겨 주십시오. 별 5개 평가는 저희가 보다 재미있는 게임을 만드는 데 도움이 됩니다!", "I Am Vegendをお楽しみ\nいただけましたか？是非書いてください。より多くの評価が私たちの次の楽しいゲームを作る糧になります！", "I Am Vegend 好玩吗？\n请花一些时间上留下你的评论。 五星评分是我们为你带来更多精彩游戏的动力！"),

		// HINTS
		new LocalizedText("\nYou need to protect\nthe seeds!", "\nDu musst die Samen\nretten!", "\nVous devez protéger\nles graines !", "\n¡Tienes que proteger\nlas semillas!", "\nDevi proteggere\ni semi!", "\nНужно спасать\nсемена!", "\n你需要保護種子！", "\n씨앗을 지켜내야 합니다!", "\n種を守りましょう！", "\n你需要保护种子!"),

		// Mission Compete
		new LocalizedText("The End","Ende","Fin","Fin","Fine","Конец", "完","끝","終わり","完"),
		new LocalizedText("to be continued...","Fortsetzung folgt...","à suivre...","continuará...","continua...","продолжение следует...","未完待續...","다음에 계속...","つづく...","未完待续..."),

		// advices of the day
		new LocalizedText("Hint","Tipp", "Indice", "Pista", "Aiuto", "Подсказка", "提示", "힌트", "ヒント", "提示"),
		new LocalizedText("Make a soldier stronger by\npromoting him to a higher rank", "Mache deinen Kämpfer stärker,\nindem du ihn beförderst", "Pour rendre un soldat plus\nfort, faites-le passer au rang\nle plus élevé", "Haz un soldado más fuerte\nascendiéndolo a un rango\nmás alto", "Rendi un soldato più\nforte, promuovendolo a un\nlivello superiore", "Сделайте бойца сильнее,\nповысив его звание","將士兵升級至更高等級，\n使其更加強大。", "병사를 더 높은\n계급으로 진급시키면\n힘이 더욱 강력해집니다.", "兵士をより高い\nランクに昇進させて強く\nしてください。", "将士兵升级\n至更高等级,\n使其更加强大"),
		new LocalizedText("Tap \"buy\"","Tippe auf \"Kaufen\"","Tapez sur \"Acheter\"","Toca \"Comprar\"","Clicca su \"Acquista\"","Нажмите кнопку \"Купить\"","點按「購買」","\"구매\"를 클릭하십시오.","「購入」をタップ","点击\"购买\""),
		new LocalizedText("When your stock of sacks is running out -\nuse \"First Aid\"!","Wenn die Reserve der Saatgut-Säcke am Ende sind -\n verwende \"erste Hilfe\"!","Quand votre stock de sacs s'épuise,\nutilisez les \"Premiers soins\"!","Cuando el stock de sacos se esté agotando,\n¡usa \"Primeros auxilios\"!","Quando i tuoi sacchi stanno per finire,\nusa il \"Kit medico\"!","Когда запасы мешков на исходе,\nиспользуйте \"Первую помощь\"!","在種子袋即將耗盡時 –\n 使用「急救」！","자루 비축품이 부족하면,\n \"응급 처치\"를 사용하십시오!","種の在庫が無くなりそうな時は「応急手当」を使いましょう！","当种子袋储量耗尽时 -\n 使用[急救]!"),
		new LocalizedText("If your enemies are too fast -\nslow them down!","Wenn die Gegner zu schnell sind -\nmache sie langsamer!","Si vos ennemis sont trop rapides,\nralentissez-les!","Si tus enemigos son demasiado rápidos,\n¡ralentízalos!","Se i tuoi nemici sono troppo veloci,\nrallentali!","Если противники слишком быстрые -\nпритормозите их!","倘若敵人行動太快 –\n放慢它們的速度！","적이 너무 빠를 경우,\n속도를 줄이십시오!","敵が速すぎるなら、\n敵を遅くしましょう！","倘若敌人行动太快 -\n放慢它们的速度!"),
		new LocalizedText("If there are too many enemies -\njust tap the button","Wenn es zu viel Gegner werden -\ntippe einfach die Schaltfläche an!","Si les ennemis sont trop nombreux,\ntapez sur le bouton","Si hay demasiados enemigos,\nsimplemente toca el botón","Se ci sono troppi nemici,\ntocca il pulsante","Если противников слишком много,\nпросто нажмите кнопку","倘若敵人太多 –\n點按此按鈕即可","적이 너무 많으면,\n버튼을 누르십시오.","敵が多すぎるなら、\nボタンをタップしましょう","倘若敌人太多 –\n点按此按钮即可"),

		// Story
		new LocalizedText("Hurry up, these damned zombies are eating up the last seed sacks. You need to save the seeds!","Schneller! Diese verdammten Zombies fressen die letzten Saatgut-Säcke. Du musst die Samen retten!","Vite, ces satanés zombies sont en train de dévorer les derniers sacs de graines. Vous devez faire quelque chose !","Date prisa, estos malditos zombis se están comiendo los últimos sacos de semillas. ¡Tienes que salvar las semillas!","Sbrigati, questi dannati zombi stanno divorando gli ultimi sacchi di semi. Devi salvare i semi!","Поспешите, эти проклятые зомби доедают последние мешки с семенами. Нужно спасать семена!","趕快，這些可惡的僵尸正在吃光最後的種子袋。你需要挽救種子！","이 망할 좀비들이 마지막 씨앗 자루를 먹어치우고 있습니다. 씨앗을 지켜야 합니다!","まずい、ゾンビが最後の種の袋をガツガツ食べています。種を守りましょう！","赶快，这些可恶的僵尸正在吃光最后的种子袋。你需要挽救种子！"),
		new LocalizedText("Senior Private Tomato is losing strength, he needs your help!","Der Gefreite Tomate wehrt sich mit letzten Kräften, er braucht deine Hilfe!","Le Soldat supérieur Tomate s'affaiblit, il a besoin de votre aide !","¡El soldado mayor Tomate está perdiendo fuerza y necesita tu ayuda!","Il soldato scelto Pomodoro sta esaurendo le forze, ha bisogno del tuo aiuto!","Старший рядовой Помидор отбивается из последних сил, ему нужна ваша помощь!","一等兵番茄正在喪失力量，它需要你的幫助！","토마토 병장의 파워가 약해지고 있습니다. 여러분의 도움이 필요합니다!","上級トマト兵士が疲れ果てています。助けてあげましょう！","一等兵番茄正在丧失力量，它需要你的帮助!"),

		new LocalizedText("These damned zombies have just intensified their onslaught. You need to defend the seeds at all costs!","Diese verdammten Zombies verstärkten nur den Druck. Du musst die Samen um jeden Preis schützen!","Ces satanés zombies ont intensifié leur assaut. Il faut protéger les graines à tout prix !","Estos malditos zombis acaban de redoblar su embestida. ¡Tienes que defender las semillas a toda costa!","Questi dannati zombi hanno appena intensificato l'assalto. Devi difendere i semi a qualunque costo!","Эти проклятые зомби только усилили натиск. Нужно защитить семена любой ценой!","這些可惡的僵尸加強了它們的攻勢。你需要不惜一切代價保護種子！","이 망할 좀비들이 지금 막 공격을 강화했습니다. 무슨 일이 있어도 씨앗만은 지켜내야 합니다! ","ゾンビがさらに激しく攻撃してきました。なんとしても種を守りましょう！","这些可恶的僵尸加强了它们的攻势。你需要不惜一切代价保护种子！"),

		//Loading
		new LocalizedText("Please wait...","Bitte warten...","Patientez...","Espera...","Attendi...","Подождите пожалуйста...","請等待...","잠시 기다려 주십시오...","お待ちください…","请等待..."),
		new LocalizedText("Error","Fehler","Erreur","Error","Errore","Ошибка","錯誤","오류","エラー","错误"),
		new LocalizedText("It's shopping time!","Zeit zum Einkaufen!","À vos caddies !","¡Es hora de comprar!","È tempo di spendere!","Время покупок!","是時候購物了！","쇼핑 시간입니다!","買い物しましょう！","购物时间到了！"),
		new LocalizedText("#\nwill help you to win a victory in the\nnext battle! Do you want to buy it?","#\nhilft den nächsten Kampf\nzu gewinnen! Jetzt kaufen?","#\nvous aidera à remporter la victoire\nà la prochaine bataille !\nVoulez-vous l'acheter ?","¡#\nte ayudará a obtener una victoria\nen la próxima batalla!\n¿Quieres comprarlo?","#\nti aiuterà a vincere nella\nprossima battaglia! Vuoi acquistarlo?","#\nпоможет одержать победу в\nследующей битве! Желаете купить?","#\n將幫助你在下次戰役中贏得勝利！\n要購買嗎？","#\n(은)는 다음 전투에서 여러분이 \n승리하는 데 도움이 될 것입니다. \n구매하시겠습니까?","#\nは次の戦いで勝利するのに役立つでしょう！\n購入しますか？","#\n将帮助你在下次战斗时获得胜利\n你想购买吗？"),
		new LocalizedText("Shake!","Schütteln!","Secouer!","Agita!","Scuoti!","Трясти!","搖動！","흔들기!","シェイク！","摇动！"),
		new LocalizedText("Rate","Bewerten","Noter","Calificar","Valuta","Оценить","評分","등급","評価する","评分"),
		new LocalizedText("Later","Später","Plus tard","Más tarde","Più tardi","Позже","以後再說","나중에","後でする","以后再说"),

		// popup "air strike line"
		new LocalizedText("Air reinforcements!","Luftunterstützung!","Renforts aériens !","¡Suministros aéreos!","Rinforzi aerei!","Авиа поддержка!","空中援軍！","하늘에서의 지원!","エア補強！","空中援军！"),
		
		// bonus for buying
		new LocalizedText("Don't give up, soldier.\nThis bonus reserve might\nsolve your problems!","Gib nicht auf, Soldat.\nDiese Bonusreserve könnte deine\nProbleme vielleicht lösen!","N'abandonnez pas, soldat!\nCette réserve de bonus pourrait\nrésoudre vos problèmes !","No te rindas, soldado.\n ¡Esta reserva de bonificación\npodría resolver sus problemas!","Non mollare, soldato!\nQuesta riserva di bonus potrebbe\nrisolvere i tuoi problemi!","Солдат, не падай духом.\nЭти запасы бонусов\nрешат все твои проблемы!","不要放棄，士兵。\n該獎勵儲備或許\n可以解決你的問題！","아직 포기하지 마세요.\n이 보너스로 문제를 해결\n할 수 있을지도 몰라요!","諦めないで。\nボーナスを\n試してみて下さい！","不要放弃，士兵。\n该奖励储备或许\n可以解决你的问题！"),

		// spawn directions
		new LocalizedText("South","Süden","Sud","Sur","Sud","Юг","南","남쪽","南","南"),
		new LocalizedText("West","Westen","Ouest","Oeste","Occidente","Запад","西方","서쪽","西","西"),
		new LocalizedText("North","Norden","Nord","Norte","Nord","Север","北","북쪽","北","北"),
		new LocalizedText("East","Osten","Est","Oriente","Oriente","Восток","东方","동쪽","東","东"),

		// failed to buy
		new LocalizedText("You've not got enough funds for your purchase","Du hast nicht genug Geld für den Kauf","Vous n'avez pas assez pour effectuer l'achat","No tienes suficientes fondos para la compra","Non hai abbastanza denaro per effettuare l'acquisto","У вас недостаточно монет для совершения покупки","你還未取得足夠的購買資金。","귀하는 구매 자금이 충분하지 않습니다.","購入するには資金が不足しています。","你还未取得足够的购买资金。"),

		// demo overlay
		new LocalizedText("Full version","Vollversion","Version complète","Versión completa","Versione completa","Полная версия","完整版","풀버젼","フルバージョン","完整版"),
		new LocalizedText("We won the battle,\nbut not the war.","Wir haben die Schlacht\ngewonnen, aber nicht den Krieg.","Nous avons gagné la bataille,\nmais pas la guerre.","Hemos ganado la batalla,\npero no la guerra.","Abbiamo vinto la battaglia,\nma non la guerra.","Мы выиграли битву,\nно не войну!","我們打贏了戰鬥，\n但還沒贏得戰爭。","전투에선 승리했지만,\n 전쟁은 아직입니다.","戦いに勝ったが、\n戦争には勝っていない。","我们打赢了战斗，\n但还没赢得战争。"),
		new LocalizedText("The war has only just begun!","Der Krieg hat soeben erst begonnen!","La guerre ne fait que commencer!","¡La guerra tan solo ha comenzado!","La guerra è appena cominciata!","Все только начинается!","戰爭才剛剛開始！","전쟁은 이제 시작일 뿐이예요!","戦争は始まったばかりだ！","战争才刚刚开始！"),
		(APvDZ_Platform.canCheat)? new LocalizedText("Secret code:\nTap the sunflower\nin the full version's\nmain menu 3 times\nto carry on from\nthe trial version and\nclaim a bonus!","Geheimcode:\nTippe im Hauptmenü\nder Vollversion 3 Mal\nauf die Sonnenblume,\num nach der Demoversion\nweiterzuspielen und dir\neinen Bonus zu holen!","Code secret:\nTouchez 3 fois le tourne-\nsol dans le menu principal\nde la version complète\npour reprendre depuis la\nfin de la version d'essai\net obtenir un bonus!","Código secreto:\n¡Toca 3 veces el girasol\ndel menú principal de la\nversión completa para\nseguir desde la versión\nde prueba y reclamar\nuna bonificación!","Codice segreto:\nPer passare dalla versione\ndi prova a quella completa,\ntocca il girasole nel\nmenu principale per\ntre volte e riceverai\nun bonus!","Секретный код:\nтапни 3 раза по\nподсолнуху в главном\nменю полной версии,\nчтобы сохранить опыт\nи получить бонус!","密碼：\n點按 3\n 次完整版主選單\n中的向日葵，\n從試用版繼續\n並取得獎勵！","비밀 번호:\n\n평가판 메뉴에서\n계속하고 보너스를\n받으시려면, 전체\n버전 메인 메뉴의\n해바라기를 세\n번 탭하세요!","シークレットコード：\nトライアルバージョンの\n続きからプレイし、ボーナスを\n獲得するには、フルバージョンの\nメインメニューでヒマワリを\n3回タップしてください！","密码：\n点按3\n 次完整版主选单\n中的向日葵，\n从使用版继续\n并取得奖励！"):new LocalizedText(""),

		// Credits
		new LocalizedText("Exit the game","Spiel beenden","Quitter le jeu","Salir del juego","Esci dal gioco","Выход из игры","結束遊戲","게임 종료","ゲームを終了","退出游戏"),
		new LocalizedText("Do you really want to exit?","Willst du das Spiel wirklich beenden?","Voulez-vous vraiment quitter?","¿De verdad quieres salir?","Vuoi davvero uscire?","Вы действительно желаете покинуть игру?","確定要結束嗎？","정말로 종료하시겠습니까?","本当に終了しますか？","你确定要退出吗？"),
		new LocalizedText("GET YOUR HANDS ON THE FULL VERSION NOW!","HOL DIR JETZT DIE VOLLVERSION!","OBTENEZ LA VERSIONCOMPLÈTE DÈS MAINTENANT!","¡CONSIGUE LA VERSIÓN COMPLETA YA!","ACQUISTA SUBITO LA VERSIONE COMPLETA!","ПОСПЕШИТЕ КУПИТЬ ПОЛНУЮ ВЕРСИЮ ИГРЫ!","立即體驗完整版！","지금 바로 풀버젼을 선택하세요!","今すぐフルバージョンを手に入れよう！","立即体验完整版！"),
		new LocalizedText("- 45 missions in striking locations\n- Over 10 game modes\n- Wide selection of avatars\n- Fight swarms of enemies\n   with a unique interface\n- Explosive mixture of fun,\n   bosses, comics and humor!",
		                  "- 45 Missionen an bunten Orten\n- Über 10 Spielmodi\n- Große Auswahl an Avataren\n- Kämpfe auf einmalige Art\n   gegen Schwärme von Feinden\n- Explosive Mischung aus Spaß,\n   Bossen, Comics und Humor!",
		                  "- 45 missions dans des endroits de rêve\n- Plus de 10 modes de jeu\n- Grand choix d'avatars\n- Combattez des nuées d'ennemis\n   avec une interface unique\n- Un mélange détonnant de boss, \n   d'humour et de bande dessinée!",
		                  "- 45 misiones en bellísimos escenarios\n- Más de 10 modos de juego\n- Amplia selección de avatares\n- Enfréntate a enjambres de enemigos\n   con una interficie única\n- ¡Una mezcla explosiva de diversión,\n   jefes, cómics y humor!",
		                  "- 45 missioni in scenari incredibili\n- Oltre 10 modalità di gioco\n- Ampia scelta di avatar\n- Combatti orde di nemici\n   con un'interfaccia unica\n- Un mix esplosivo di divertimento,\n   boss, fumetti e umorismo!",
		                  "- 45 миссий в ярких локациях\n- Более 10-ти игровых режимов\n- Большой выбор главных героев\n- Куча противников\n   с интерактивным управлением\n- Игровые боссы и много-много\n   комиксов и юмора",
		                  "- 45 個激烈的戰場任務\n- 十多種遊戲模式\n- 多種頭像選擇\n- 在獨特的介面中\n   與成群的敵人作戰\n- 集趣味、Boss、漫畫和幽默於一體，\n   非常刺激！",
		                  "- 매력적인 장소에서 벌어지는 45개의 미션\n- 10개 이상의 게임 모드\n- 선택 가능한 다양한 아바타\n- 특별한 인터페이스로\n   적의 무리와의 전투\n- 재미 가득한 폭발물, 보스,\n   만화 그리고 유머!",
		                  "- 魅力的な場所での全45ミッション\n- 10以上のゲームモード\n- 豊富なアバターのバリエーション\n- ユニークな作戦で敵の\n   大群を\nやつけよう\n- 楽しいボスやユーモア\n   たっぷりなストーリー",
		                  "- 45个激烈的战场任务\n- 十多种游戏模式 \n- 多种头像选择\n- 在独特的界面中\n   与成群的敌人作战集趣味、\n- BOSS、漫画和幽默于一体，\n   非常刺激！"),

		new LocalizedText("Done!","Fertig!","Terminé!","¡Hecho!","Fatto!","Выполнено!","完成！","완료!","完了!","完成！"),
		new LocalizedText("Thank you","Danke","Merci","Gracias","Grazie","Спасибо","谢谢。","감사합니다","ありがとう。","谢谢。"),
		new LocalizedText("Say thanks to developers","Sagen Sie den Entwicklern Danke","Dites merci aux développeurs","Agradece a los desarrolladores","Ringrazia gli sviluppatori","Поблагодарить разработчиков","对开发者表示感谢。","개발자에게 감사의 마음을 전하세요","開発者にお礼を言う。","对开发者表示感谢。"),
		new LocalizedText("Say thanks\nto developers","Sagen Sie den\nEntwicklern Danke","Dites merci\naux développeurs","Agradece a\nlos desarrolladores","Ringrazia\ngli sviluppatori","Поблагодарить\nразработчиков","对开发者表示感谢。","개발자에게 감사의\n마음을 전하세요","開発者にお礼を言う。","对开发者表示感谢。"),
		new LocalizedText("Bratalin"+
		                  "\nExecutive Producer - Peter Sample"+
		                  "\nCEO - Mark Holder"+
		                  "\nCOO - Victor Grey"+
		                  "\nProject Manager - Nora White"+
		                  "\nCTO - Igor Stone"+
		                  "\nLead Programmer - Dmitri Brook"+
		                  "\nProgrammer - Pavel Field"+
		                  "\nLead Game Designer - Oleg Hill"+
		                  "\nGame Designer - Ivan Lake"+
		                  "\nLead Technical and FX Artist - Boris Wood"+
		                  "\nInterface Artist - Gleb Rivers"+
		                  "\nConcept Artists - Artem Frost, Vera Snow"+
		                  "\nQA - Maria Green"+
		                  "\n\n"+
						  (APvDZ_Platform.current != PLATFORM.ANDROID_TAPJOY ? "renbeMex Innovations"+
		                  "\nSenior Publishing Producer - Helen Marsh" +
		                  "\nSpecial thanks for Sofia Bell" +
		                  "\n\n" : "") +
		                  "Music and sounds by: Soundsmith, Fedor Vale"+
		                  "\nAnimation: Inna Crane, Norvedor"+
		                  "\nTexts by: K. Ford\n"+
		                  
		                  (APvDZ_Platform.current == PLATFORM.ANDROID_GOOGLE || APvDZ_Platform.current == PLATFORM.ANDROID_GOOGLE_ALTERNATIVE || APvDZ_Platform.current == PLATFORM.ANDROID_JINSHAN_CHINA || APvDZ_Platform.current == PLATFORM.ANDROID_GOOGLE_CHINA ||
						   APvDZ_Platform.current == PLATFORM.ANDROID_TAPJOY_ALTERNATIVE ?
                       "© 2012 Суперперцы против Зомби"
                       :
                       "© 2012 I Am Vegend: Zombiegeddon")+
		                  "\nBratalin - www.bratalin.example\n"+
		                  (APvDZ_Platform.current != PLATFORM.ANDROID_TAPJOY ? "renbeMex - www.renbemex.example\n" : string.Empty) +
		                  "All rights reserved."),

		new LocalizedText("Secret level!","Geheimlevel!","Niveau secret!","¡Nivel secreto!","Livello segreto!","Секретный уровень!","秘密关卡！","비밀 레벨!","シークレットレベル","秘密关卡！"),
		new LocalizedText("Buy Secret level","Kaufen Geheimlevel","Acheter Niveau secret","Comprar Nivel secreto","Acquista Livello segreto","Купить Cекретный уровень","购买 秘密关卡 ","구매 비밀 레벨","購入 シークレットレベル","购买 秘密关卡 "),
		
		new LocalizedText(	"Our scouts have discovered\nthe enemy lab.\nIt's full of unique R&D materials!\nIf we attack now, we can take\nthem all. If we delay,\nthe enemy will clear it out.\nCaptain, what are your orders?",
							"Unsere Späher haben das feindliche\nLabor entdeckt.\nEs steckt voller F&E-Materialien!\nWenn wir jetzt angreifen,\ngehören sie uns alle.\nVerspäten wir uns, hat es\nder Feind leergeräumt.\nCaptain, wie lauten deine Befehle?",
							"Nos éclaireurs ont découvert\nle labo ennemi. Il est rempli\nde matériel de R&D unique!\nSi nous attaquons maintenant,\nnous pourrons tout prendre.\nLes ennemis le videront\nsi nous attendons.\nQuels sont vos ordres, Capitaine?",
							"Los escoltas han descubierto\nel laboratorio enemigo. ¡Está lleno\nde materiales de I+D únicos!\nSi atacamos ahora, podemos\npillarlos todos. Si nos demoramos,\nel enemigo lo vaciará.\nCapitán, ¿qué órdenes nos da?",
							"I ricognitori hanno scoperto\nil laboratorio nemico.\nÈ pieno zeppo di roba sperimentale!\nSe attacchiamo ora, possiamo\nprenderci tutto. Ma se ritardiamo,\nil nemico farà piazza pulita.\nCapitano, quali sono i suoi ordini?",
							"Разведчики обнаружили\nлабораторию врага. Там находятся\nуникальные разработки! Если\nударим сейчас - все будет нашим.\nПромедлим - противник\nэвакуируется. Капитан, ждем\nвашего приказа!",
							"我们的侦察兵发现了敌人的实验室。\n里面全是独特的研发材料！\n如果现在进攻，我们可以把它们全抢来。\n如果推迟进攻，敌人会把它们清理干净。\n上尉，请下令！",
							"정찰대가 적의 연구소를 발견했습니다.\n특별한 연구 개발 자료들이 가득하네요!\n지금 공격한다면, 모든 것을 차지할\n수 있어요.\n머뭇거리면, 적들이 다 치워버릴 거예요.\n대장, 명령을 내려주세요.",
							"われわれの調査班は敵の研究室を発見した。\nここは様々なユニー\nクな研究材料であふれています！\n今ここで攻撃すればこれらす\nべてを奪うことができます。\n手遅れになると、敵はこ\nれらをすべて持ち出してしまうだろう。\nキャプテン、どんな指令を出しますか？",
							"我们的侦察兵发现了敌人的实验室。\n里面全是独特的研发材料！\n如果现在进攻，我们可以把它们全抢来。\n如果推迟进攻，敌人会把它们清理干净。\n上尉，请下令！"),
		new LocalizedText("Loot:","Beute:","Butin:","Botín:","Bottino:","Награбленное:","战利品：","전리품:","戦利品：","战利品："),

		new LocalizedText(	"Nanotechnologies: %5\n"+
		                  "Coins: %1\nFirst-Aid: %2\nUntouchable: %3\nAirstrike: %4",
							"Nanotechnologien: %5\nMünzen: %1\nErste Hilfe: %2\nUnberührbarkeit: %3\nBombardierung: %4",
							"Nanotechnologie: %5\nPièces: %1\nPremiers soins: %2\nIntouchable: %3\nAttaque aérienne: %4",
							"Nanotecnologías: %5\nMonedas: %1\nPrimeros auxilios: %2\nIntocable: %3\nAtaque aéreo: %4",
							"Nanotecnologie: %5\nMonete: %1\nKit medico: %2\nIntoccabile: %3\nAttacco aereo: %4",
							"Нанотехнологии: %5\nМонеты: %1\nПервая помощь: %2\nНеприкасаемый: %3\nВоздушный удар: %4",
							"纳米技术： %5\n金幣: %1\n急救: %2\n不可觸及: %3\n空襲: %4",
							"나노 기술: %5\n코인: %1\n응급 처치: %2\n무적: %3\n공습: %4",
							"ナノテクノロジー： %5\nコイン: %1\n応急手当: %2\nアンタッチャブル: %3\n空襲: %4",
							"纳米技术： %5\n金币: %1\n急救: %2\n不可触及: %3\n空袭: %4"
		),
						  
		new LocalizedText("Your purchases have been restored", "Ihre Einkäufe wurden geladen", "Vos achats ont été restaurés", "Tus compras se han restablecido", "I tuoi acquisti sono stati ripristinati", "Покупки были восстановлены", "您的购买已还原", "구매내역이 복구되었습니다", "あなたの購入は回復されました", "您的购买已还原"),
		new LocalizedText("There are no previous purchases", "Keine bisherigen Einkäufe vorhanden", "Aucun achat n'a été effectué à présent", "No había ninguna compra", "Non ci sono acquisti precedenti", "Предыдущие покупки отсутствуют", "没有以往的购买", "이전 구매내역이 없습니다", "過去の購入はありません", "没有以往的购买"),

		// B-side advertisement banner

		new LocalizedText("Get 300 coins\nfor free","Get 300 coins\nfor free","Get 300 coins\nfor free","Get 300 coins\nfor free","Get 300 coins\nfor free","Получить 300 монет\nбесплатно","Get 300 coins\nfor free","Get 300 coins\nfor free","Get 300 coins\nfor free","Get 300 coins\nfor free"),
		new LocalizedText("Fed up with ADS?","Fed up with ADS?","Fed up with ADS?","Fed up with ADS?","Fed up with ADS?","Устал от рекламы?","Fed up with ADS?","Fed up with ADS?","Fed up with ADS?","Fed up with ADS?"),
		new LocalizedText("Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!","Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!","Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!","Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!","Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!","Ты можешь раз и навсегда\n отключить рекламу, \n купив один из \n паков монет в магазине!","Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!","Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!","Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!","Advertisements will fully \ndisappear from the game \nwhen you buy any amount\n of coins in our shop!"),
		new LocalizedText("YES","YES","YES","YES","YES","Перейти \nв магазин","YES","YES","YES","YES"),
		new LocalizedText("NO","NO","NO","NO","NO","Продолжить \n с рекламой","NO","NO","NO","NO")
	};
}
