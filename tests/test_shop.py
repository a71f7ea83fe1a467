from conftest import get, post, redirected_to

PNG = b"\x89PNG\r\n\x1a\n" + b"\0" * 8


def test_about_and_contact_pages(s):
    for page in ("/Client/about", "/Client/contact"):
        text = get(s, page).text
        assert 'href="/Client/watches"' in text and 'href="/Admin/login"' in text
    for link in ("/Client/signup", "/Client/login", "/Admin/login"):
        assert "<form" in get(s, link).text


def test_watches_and_clothing_pages(s):
    assert "<h2>Watches</h2>" in get(s, "/Client/watches").text
    assert "<h2>Clothing</h2>" in get(s, "/Client/clothing").text


def test_client_sign_up(s):
    client = {"Name": "Ali", "Email": "ali@mail.com", "Password": "ali1"}
    assert redirected_to(post(s, "/Client/signupReg", data=client), "/Client/login")
    assert redirected_to(post(s, "/Client/signupReg", data=client), "/Client/signUp")


def test_client_sign_in_and_out(s):
    post(s, "/Client/signupReg", data={"Name": "Sara", "Email": "sara@mail.com", "Password": "sara1"})
    assert redirected_to(post(s, "/Client/signin", data={"Email": "sara@mail.com", "Password": "bad"}), "/Client/login")
    assert redirected_to(post(s, "/Client/signin", data={"Email": "sara@mail.com", "Password": "sara1"}), "/Client/watches")
    assert "sara@mail.com" in get(s, "/Client/about").text
    assert redirected_to(post(s, "/Client/signout"), "/Home/Index")
    assert "sara@mail.com" not in get(s, "/Client/about").text


def admin(s):
    post(s, "/Admin/login", data={"Name": "admin", "Password": "admin123"})


def test_admin_login(s):
    assert redirected_to(post(s, "/Admin/login", data={"Name": "admin", "Password": "bad"}), "/Admin/login")
    assert redirected_to(post(s, "/Admin/login", data={"Name": "admin", "Password": "admin123"}), "/Admin/index")


def test_admin_pages(s):
    assert redirected_to(get(s, "/Admin/manageitem"), "/Admin/login")
    admin(s)
    for page in ("/Admin/index", "/Admin/grid", "/Admin/manageitem"):
        assert 'href="/Admin/manageitem"' in get(s, page).text
    assert 'href="/Admin/NewItem"' in get(s, "/Admin/ManageItem").text


def test_new_items_need_the_admin_and_stay_in_images(s):
    item = {"Name": "Casio", "Price": "90", "Category": "watch", "PicName": "../Files/casio"}
    assert redirected_to(post(s, "/Admin/addNew", data=item, files={"picture": ("c.png", PNG)}), "/Admin/login")
    assert "Casio" not in get(s, "/Client/watches").text
    admin(s)
    assert redirected_to(post(s, "/Admin/addNew", data=item, files={"picture": ("c.png", PNG)}), "/Admin/manageitem")
    assert get(s, "/Files/casio.png").status_code == 404 and get(s, "/Images/casio.png").content == PNG


def test_new_items_show_in_their_list_and_sale_page(s):
    admin(s)
    for name, kind, other in (("Rolex", "watch", "clothing"), ("Kurta", "clothing", "watches")):
        item = {"Name": name, "Price": "500", "Category": kind, "PicName": name.lower()}
        response = post(s, "/Admin/addNew", data=item, files={"picture": (name + ".png", PNG)})
        assert redirected_to(response, "/Admin/manageitem")
        listing = get(s, "/Client/" + ("watches" if kind == "watch" else "clothing")).text
        assert name not in get(s, "/Client/" + other).text
        sale = listing.split('<a href="')[-1].split('"')[0]
        assert ">" + name + "</a> Rs. 500" in listing and sale.startswith("/Client/sale/")
        assert "<h3>" + name + "</h3>" in get(s, sale).text
        assert get(s, "/Images/" + name.lower() + ".png").content == PNG
