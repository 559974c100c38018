1|127.0.0.1|7777|cards|||cards.csv
