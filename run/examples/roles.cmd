1|127.0.0.1|7777|roles|||roles.csv
